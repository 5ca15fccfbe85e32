/*
 * Read-only popup data: the product title from assembly metadata and a question fixed at
 * construction.
 */
using Utils;

namespace OptaneUI.Main.ViewModels
{
    public class PopupViewModel
    {
        public string Title => AssemblyHelper.Instance.AssemblyProduct;
        public string PopupQuestion { get;}

        public PopupViewModel(string popupQuestion)
        {
            PopupQuestion = popupQuestion;
        }

    }
}
