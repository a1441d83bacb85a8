/*
 * Copies build details from a Resources asset into static fields during Setup, so other code can
 * read them without holding the service.
 */
using Assets._Scripts.Utils.VersionService;
using UnityEngine;
using uFrame.Kernel;

public class VersionService : SystemService
{
    public static string BUNDLE_IDENTIFIER;
    public static string VERSIONCODE;
    public static string CRASHLYRICSBUILDID;
    public static int VERSIONBUILDCODE;
    /// <summary>
    /// Stays false until Setup copies the asset's flag.
    /// </summary>
    public static bool DEBUGBUILD = false;

    public override void Setup()
    {
        // Loaded by name from any Resources folder.
        var versionscript = Resources.Load<VersionServiceScriptableObject>("VersionService");
        BUNDLE_IDENTIFIER = versionscript.BUNDLE_IDENTIFIER;
        VERSIONCODE = versionscript.VERSIONCODE;
        VERSIONBUILDCODE = versionscript.VERSIONBUILDCODE;
        CRASHLYRICSBUILDID = versionscript.CRASHLYRICSBUILDID;
        DEBUGBUILD = versionscript.DEBUGBUILD;
    }
}
