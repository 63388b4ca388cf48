/*
 * Names the prerequisite components a package can depend on; None comes first, so it is the enum's
 * default value.
 */
using Installer.BLL;
using Microsoft.Win32;

namespace Installer.BLL
{
    public enum ComponentPrerequistes { 
        None
        ,MicrosoftDotNetFramework471
        ,UniversalCRuntimeBaseDll
        ,MicrosoftVisualCRedistributable2015
        ,MicrosoftVisualCRedistributable2017
        ,Oracle32bitClient
        ,Oracle64bitClient
        ,IBMDB232bitClient
        ,IBMDB264bitClient
    }
}
