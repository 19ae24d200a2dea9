namespace Bellalin.Unity.Assets.UI.ModernUI
{
    /// <summary>
    /// An element of a menu: it takes its data context and can select its option.
    /// </summary>
    public interface IMenuControl
    {
        void Initialize(object dataContext);

        void SelectOption();
    }
}
