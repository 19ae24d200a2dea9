namespace Bellalin.Unity.Assets
{
    using Bellalin.Common.Models.Games;
    using UnityEngine;

    /// <summary>
    /// The running application as the model sees it.
    /// </summary>
    public class UnityApplication : IApplication
    {
        public void Quit()
        {
            Application.Quit();
        }
    }
}
