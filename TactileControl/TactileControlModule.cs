using ForegoundIssueTest.Common.Shared;

namespace ForegoundIssueTest.TactileControl
{
    /// <summary>
    /// The TactileControl module, loaded by the <see cref="Bootstrapper"/> at startup.
    /// </summary>
    public class TactileControlModule : ModuleBase
    {
        #region Methods

        /// <summary>
        /// Nothing to set up beyond the registration done by <see cref="ModuleBase"/>.
        /// </summary>
        protected override void OnInitialize()
        {
        }

        /// <summary>
        /// Nothing to release.
        /// </summary>
        protected override void OnDispose()
        {
        }
        #endregion
    }
}
