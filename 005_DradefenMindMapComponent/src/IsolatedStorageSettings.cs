/*
 * Exposes the shared CustomIsolatedStorageSettings instance through a static ApplicationSettings
 * property.
 */
using System.IO.IsolatedStorage;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// 仿照于IsolatedStorageSettings，封装了方便的Api
    /// </summary>
    public class IsolatedStorageSettings
    {
        #region 属性

        /// <summary>
        /// Reads CustomIsolatedStorageSettings.Instance on every access; nothing is cached here.
        /// </summary>
        public static CustomIsolatedStorageSettings ApplicationSettings
        {
            get
            {
                return CustomIsolatedStorageSettings.Instance;
            }
        }

        #endregion
    }
}
