/*
 * Exposes only the product title, read from assembly metadata.
 */
using OptaneUI.BaseClasses;
using Utils;

namespace OptaneUI.Main.ViewModels
{
    public class StartViewModel : AbstractViewModel
    {
        public string Title => AssemblyHelper.Instance.AssemblyProduct;
    }
}
