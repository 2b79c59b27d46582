/*
 * Declares a single IDispatch interface whose DoScript runs script in the host, along with the
 * language and undo-mode enums for its arguments. Their large integer values are passed to the
 * host unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace InDesign
{
    [Guid("ABD4CBB2-0CFE-11D1-801D-0060B03C02E4")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [System.Reflection.DefaultMember("Name")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Application
    {
        /// <summary>
        /// The defaults are filled in at the call site, so DoScript(script) sends idUnknown, null
        /// arguments, idScriptRequest and the default UndoName.
        /// </summary>
        [DispId(1685025635)]
        object DoScript(
            object Script,
            idScriptLanguage Language = idScriptLanguage.idUnknown,
            object WithArguments = null,
            idUndoModes UndoMode = idUndoModes.idScriptRequest,
            string UndoName = "脚本");
    }
    public enum idScriptLanguage
    {
        idJavascript = 1246973031,
        idUxpscript = 1431522407,
        idUnknown = 1433299822,
        idVisualBasic = 1447185511,
    }
    public enum idUndoModes
    {
        idAutoUndo = 1699963221,
        idEntireScript = 1699963733,
        idFastEntireScript = 1699964501,
        idScriptRequest = 1699967573,
    }
}
