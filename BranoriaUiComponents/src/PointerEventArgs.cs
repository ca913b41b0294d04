/*
 * Carries the Pointer whose value changed to PointerValueChanged handlers.
 */
namespace Branoria.UiComponents
{
    public class PointerEventArgs
    {
        public Pointer Pointer { get; protected set; }

        public PointerEventArgs(Pointer pointer)
        {
            this.Pointer = pointer;
        }
    }
}
