/*
 * Declares empty classes in two namespaces that carry only COM identity attributes: a GUID, no
 * generated class interface, and for three of them an event source interface named by string. They
 * have no members, so they describe COM classes without wrapping any behavior.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

#region PowerPoint接口定义


namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// PowerPoint 应用程序
    /// </summary>
    [Guid("91493441-5A91-11CF-8700-00AA0060263B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Name")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Microsoft.Office.Interop.PowerPoint.EApplication")]
    public class ApplicationClass
    {

    }

    /// <summary>
    /// The event interface names are plain strings resolved at run time, so a misspelt name is not
    /// caught by the compiler.
    /// </summary>
    [Guid("91493444-5A91-11CF-8700-00AA0060263B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Microsoft.Office.Interop.PowerPoint.PresEvents")]
    public class PresentationClass
    {

    }

    [Guid("91493445-5A91-11CF-8700-00AA0060263B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Microsoft.Office.Interop.PowerPoint.SldEvents")]
    public class SlideClass
    {

    }
}


#endregion


#region InDesign接口定义

namespace InDesign
{

    /// <summary>
    /// InDesign 应用程序
    /// </summary>
    [Guid("296CAEB5-C99C-4B3E-9359-6E7D6EAE71FC")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Name")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApplicationClass
    {

    }
}
#endregion
