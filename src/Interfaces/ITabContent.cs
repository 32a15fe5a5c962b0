namespace Sellera.Interfaces
{
    /// <summary>
    /// The content of a main window tab, told when its tab is shown or left.
    /// </summary>
    public interface ITabContent
    {
        /// <summary>
        /// The tab was hidden.
        /// </summary>
        void OnTabHidden();

        /// <summary>
        /// The tab was selected.
        /// </summary>
        void OnTabVisible();
    }
}
