/*
 * Declares IDispatch-based COM interfaces for driving a drawing host application. From
 * _Application a caller opens a file or takes the active Document, walks its TextFrames to each
 * TextFrame, then to its TextRange and CharacterAttributes, and finally to a TextFont. The
 * installed fonts are reached separately through TextFonts. Every member is bound only by its
 * DispId through IDispatch, so a mismatched id shows up only when that member is called, not at
 * compile time. UserInteractionLevel and the two DoJavaScript methods let a caller suppress
 * prompts and run script inside the host.
 */
using Corel.Interop.VGCore;
using System.Runtime.InteropServices;
namespace EvriVio.InteractionForElectron.Intraction.Illustrator
{
    /// <summary>
    /// Assigned to _Application.UserInteractionLevel. Only two levels are declared, and their
    /// values are not contiguous, so any other value read back casts to an unnamed number.
    /// </summary>
    public enum AiUserInteractionLevel
    {
        aiDontDisplayAlerts = -1,
        aiDisplayAlerts = 2
    }
    /// <summary>
    /// Application below carries this same Guid, so casting to either name requests one IID. The
    /// object-typed Arguments, ExecutionMode and Options parameters have no C# default, so every
    /// call to DoJavaScript, DoJavaScriptFile or Open must pass a value for each of them, such as
    /// Type.Missing when nothing is meant.
    /// </summary>
    [Guid("95CD20AA-AD72-11D3-B086-0010A4F5C335")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Application
    {
        //
        // 摘要:
        //     终止应用程序和所有嵌入的对象。
        [DispId(1903520116)]
        void Quit();

        //
        // 摘要:
        //      获取或设置活动文档。
        [DispId(1634287940)]
        Document ActiveDocument { [DispId(1634287940)] get; [DispId(1634287940)] set; }

        //
        // 摘要:
        //     应用程序中可用的字体集合。
        [DispId(1666472038)]
        TextFonts TextFonts { [DispId(1666472038)] get; }

        //
        // 摘要:
        //     指示应用程序在需要用户输入时是否显示提示（AiUserInteractionLevel）。
        [DispId(1883460937)]
        AiUserInteractionLevel UserInteractionLevel { [DispId(1883460937)] get; [DispId(1883460937)] set; }

        //
        // 摘要:
        //     应用程序是否可见。
        [DispId(1886808435)]
        bool Visible { [DispId(1886808435)] get; }

        //
        // 摘要:
        //     执行 JavaScript 源代码的字符串。
        //
        // 参数:
        //   JavaScriptCode:
        //     要执行的 JavaScript 代码。
        //
        //   Arguments:
        //     传递给脚本的参数，在脚本中绑定到全局 arguments[] 变量。
        //
        //   ExecutionMode:
        //     执行模式。
        //
        // 返回结果:
        //     脚本的执行结果。
        [DispId(1147828311)]
        string DoJavaScript(string JavaScriptCode, object Arguments, object ExecutionMode);

        //
        // 摘要:
        //     执行位于特定路径的 JavaScript 文件 (.jsx)。
        //
        // 参数:
        //   JavaScriptFile:
        //   要执行的 JavaScript 文件，包括其路径。
        //
        //   Arguments:
        //   传递给脚本的参数，在脚本中绑定到全局 arguments[] 变量。
        //
        //   ExecutionMode:
        //   执行模式。
        //
        // 返回结果:
        //     脚本的执行结果。
        [DispId(1147823703)]
        string DoJavaScriptFile(string JavaScriptFile, object Arguments, object ExecutionMode);

        //
        // 参数:
        //   File:
        //     要打开的文件的名称。打开 Illustrator 特有的格式，如 AI 文件，文件扩展名是可选的。这是比较推荐开
        //     JPEG 文件时包括文件扩展名。
        //
        //   DocumentColorSpace:
        //     要打开使用的颜色模型。当打开本机 Illustrator 文件这是忽略的。选项包括：
        //
        //     AiDocumentColorSpace.aiDocumentCMYKColorSpace; AiDocumentColorSpace.aiDocumentRGBColorSpace
        //
        //   Options:
        //     打开选项，适用于 SVG 等输入格式。
        [DispId(1097417551)]
        Document Open(string File, object DocumentColorSpace, object Options);
    }
    /// <summary>
    /// The interface a running instance is cast to; it adds nothing to _Application.
    /// </summary>
    [Guid("95CD20AA-AD72-11D3-B086-0010A4F5C335")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application : _Application
    {
    }
    /// <summary>
    /// Reached as TextFrame.TextRange. Contents reads and writes the whole text as one string,
    /// while the font is changed through CharacterAttributes.TextFont rather than here.
    /// TextSelection is typed object, so its result must be cast or late-bound.
    /// </summary>
    [Guid("95CD20D0-AD72-11D3-B086-0010A4F5C335")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface TextRange
    {
        //
        // 摘要:
        //     获取字符属性。
        [DispId(1130905972)]
        CharacterAttributes CharacterAttributes { [DispId(1130905972)] get; }
        //
        // 摘要:
        //     文本内容的字符串。
        [DispId(1883459156)]
        string Contents { [DispId(1883459156)] get; [DispId(1883459156)] set; }

        //
        // 摘要:
        //     获取与该文本位置对应的文本选择（如果有）。不能设置此属性。
        [DispId(1936026725)]
        object TextSelection { [DispId(1936026725)] get; }
    }
    /// <summary>
    /// Every property here is read-only. To change a character's font, assign a different TextFont
    /// object to CharacterAttributes.TextFont, usually one taken from _Application.TextFonts and
    /// matched by Name, Family or Style.
    /// </summary>
    [Guid("95CD20BC-AD72-11D3-B086-0010A4F5C335")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface TextFont
    {
        //
        // 摘要:
        //     PostScript 字体名称。这是定义中使用的字体的名称。
        [DispId(1886282093)]
        string Name { [DispId(1886282093)] get; }

        //
        // 摘要:
        //     The Application 对象的返回句柄。
        [DispId(1667330160)]
        Application Application { [DispId(1667330160)] get; }

        //
        // 摘要:
        //     父对象的返回句柄。
        [DispId(1668574834)]
        object Parent { [DispId(1668574834)] get; }

        //
        // 摘要:
        //     字体系列名称。这是在列表中显示的字体的名称。
        [DispId(1886681190)]
        string Family { [DispId(1886681190)] get; }
        //
        // 摘要:
        //     字体样式名称。
        [DispId(1954050932)]
        string Style { [DispId(1954050932)] get; }
    }
    /// <summary>
    /// Its TextFont uses the same DispId as _Application.TextFonts. That is not a clash, because
    /// DispIds only need to be unique within one interface.
    /// </summary>
    [Guid("4C78DFCD-7A09-11D4-81A0-00C04F60ECCC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface CharacterAttributes
    {
        //
        // 摘要:
        //     设置或返回字符的字体的返回 TextFont 对象。
        [DispId(1666472038)]
        TextFont TextFont { [DispId(1666472038)] get; [DispId(1666472038)] set; }
    }
    /// <summary>
    /// No Count is declared, so the number of installed fonts is found only by enumerating through
    /// IEnumerable or by calling Index on a known font.
    /// </summary>
    [Guid("95CD20EA-AD72-11D3-B086-0010A4F5C335")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface TextFonts : System.Collections.IEnumerable
    {
        //
        // 摘要:
        //     指定项目的索引号。第一项的索引为 1。
        [DispId(1885955192)]
        int Index(TextFont ItemPtr);

        /// <summary>
        /// DispId 0 makes this the default member. ItemKey is typed object, so the host decides
        /// which key types it accepts.
        /// </summary>
        [DispId(0)]
        TextFont this[object ItemKey] { [DispId(0)] get; }
    }
    /// <summary>
    /// Obtained from _Application.ActiveDocument or _Application.Open. TextFrames is the way into
    /// the document's text, and Save or Close ends a round of edits. Close's Saving argument has no
    /// default and must always be passed.
    /// </summary>
    [Guid("95CD20AB-AD72-11D3-B086-0010A4F5C335")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Document
    {
        //
        // 摘要:
        //     关闭文档实例。
        [DispId(1668050803)]
        void Close(object Saving);

        //
        // 摘要:
        //     保存文档到当前文件。
        [DispId(1097417555)]
        void Save();

        //
        // 摘要:
        //     文档中文本框的集合。
        [DispId(1666472033)]
        TextFrames TextFrames { [DispId(1666472033)] get; }
    }
    /// <summary>
    /// One item of Document.TextFrames. Selected can be both read and set, so code can change what
    /// the host treats as selected.
    /// </summary>
    [Guid("F0692236-A49A-474D-9745-715426856760")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface TextFrame
    {
        //
        // 摘要:
        //     文本框的文本范围对象。
        [DispId(1884509232)]
        TextRange TextRange { get; }

        //
        // 摘要:
        //     文本框是否被选中。
        [DispId(1936026723)]
        bool Selected { [DispId(1936026723)] get; [DispId(1936026723)] set; }

        //
        // 摘要:
        //     获取与文本框对应的文本选择。
        [DispId(1936026725)]
        object TextSelection { [DispId(1936026725)] get; }
    }
    /// <summary>
    /// Count and the 1-based indexer together drive a loop from 1 to Count inclusive. For example,
    /// a document with 3 frames accepts the keys 1, 2 and 3, and Index maps a frame object back to
    /// that number.
    /// </summary>
    [Guid("3CC63F1C-EA9C-4636-A16C-63808C42691E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface TextFrames : System.Collections.IEnumerable
    {
        //
        // 摘要:
        //     指定项目的数值索引数。第一个项目的索引数为 1。
        [DispId(1885955192)]
        int Index(TextFrame ItemPtr);

        //
        // 摘要:
        //     集合中文本框的个数。
        [DispId(1668183141)]
        int Count { [DispId(1668183141)] get; }

        //
        // 摘要:
        //     按索引或名称获取文本框。
        [DispId(0)]
        TextFrame this[object ItemKey] { [DispId(0)] get; }

        //
        // 摘要:
        //     Application 对象。
        [DispId(1667330160)]
        Application Application { [DispId(1667330160)] get; }

        //
        // 摘要:
        //     父对象。
        [DispId(1668574834)]
        object Parent { [DispId(1668574834)] get; }
    }
}
