using Installer.BLL;
using Microsoft.Deployment.WindowsInstaller;

namespace Installer.BLL
{
    /// <summary>
    /// Reasons a package cannot be installed as is. Package holds one in Conflict and distinct ones
    /// in ConflictList.
    /// </summary>
    public enum ConflictType {
        None,
        BitnessMissmatch, //32 <-> 64
        PreviousPerUserInstallation, //current installation is per user installation and users wants to update previously perUser installation
        MissingDotNet35SP1Prerequisite,
        MissingDotNet47PlusPrerequisite,
        CurrentPerUserInstallation, //current installation is per user installation
        DiffersOnlyByRevision, //a revision as FQPN Element (4th elemet: Major.Minor.Build.Revison)  
        PreviousPerMachineInstallation, //a old installation is made per machine but we try to install per user
        PackagebitnessmissmatchOSBitness,
        MutualExclusive,
        MissingVCredistPackage,
        MissingUniversalCRuntimeBaseDll
    }
}
