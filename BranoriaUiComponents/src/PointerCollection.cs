/*
 * Observable list of Pointer items; MultiPointerTrackbar attaches its listeners when items are
 * added.
 */
using System.Collections.ObjectModel;

namespace Branoria.UiComponents
{
	public class PointerCollection : ObservableCollection<Pointer>
	{
		public PointerCollection()
		{
		}
	}
}
