/*
 * Stores build details as public fields of a ScriptableObject asset, which Unity serializes and
 * lets you edit in the inspector.
 */
using UnityEngine;

namespace Assets._Scripts.Utils.VersionService
{
    public class VersionServiceScriptableObject : ScriptableObject
    {
        /// <summary>
        /// These defaults apply until the asset's saved values replace them.
        /// </summary>
        public string BUNDLE_IDENTIFIER = string.Empty;
        public string VERSIONCODE = string.Empty;
        public int VERSIONBUILDCODE = 0;
        public string CRASHLYRICSBUILDID = string.Empty;
        public bool DEBUGBUILD = false;

    }
}
