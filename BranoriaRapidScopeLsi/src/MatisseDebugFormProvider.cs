/*
 * Bundles the controls for one memory access and hands the same form object to every caller of
 * Load.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Lsi
{
    /// <summary>
    /// The properties are set only by the constructor, so outside code can read the controls but
    /// not replace them.
    /// </summary>
    class MemoryAccessComponents
    {
        public System.Windows.Forms.ComboBox Address { get; private set; }
        public System.Windows.Forms.ComboBox Size { get; private set; }
        public System.Windows.Forms.TextBox Data { get; private set; }
        public System.Windows.Forms.Button Button { get; private set; }

        public MemoryAccessComponents(System.Windows.Forms.ComboBox address, System.Windows.Forms.ComboBox size, System.Windows.Forms.TextBox data, System.Windows.Forms.Button button)
        {
            Address = address;
            Size = size;
            Data = data;
            Button = button;
        }
    }

    class MatisseDebugFormProvider : ILsiFormProvider
    {
        protected static readonly ILsiForm _lsiFormObject = null;

        static MatisseDebugFormProvider()
        {
            // The static constructor runs once, before the class is first used, so all providers
            // share this form.
            _lsiFormObject = new MatisseBasicLsiForm();
        }

        public ILsiForm Load()
        {
            return _lsiFormObject;
        }
    }
}
