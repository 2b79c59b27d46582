namespace EvriVio.InteractionForElectron.Utils
{
    /// <summary>
    /// 软件枚举
    /// </summary>
    public enum E_SoftType
    {
        /// <summary>
        /// Values after SI_Null count up from 1 in declaration order, so inserting a member
        /// renumbers every later one.
        /// </summary>
        SI_Null = 0,
        /// <summary>
        /// Stored and compared as integers elsewhere, so the position of each member is its
        /// identity.
        /// </summary>
        SI_Word,
        SI_PowerPoint,
        SI_Illustrator,
        SI_PhotoShop,
        SI_CorelDraw,
        SI_AfterEffect,
        /// <summary>
        /// Has its own return codes in E_ReturnValue but no AfterEffect-style gap there; keep both
        /// enums in step when adding software.
        /// </summary>
        SI_FeiXiang
    }

    /// <summary>
    /// 返回枚举
    /// </summary>
    public enum E_ReturnValue
    {
        /// <summary>
        /// 成功
        /// </summary>
        RV_Success = 0,

        /// <summary>
        /// Word不存在
        /// </summary>
        RV_WordNotExist,

        /// <summary>
        /// Word未安装
        /// </summary>
        RV_WordNotInstall,

        /// <summary>
        /// Word创建失败
        /// </summary>
        RV_WordCreateFail,

        /// <summary>
        /// Word操作失败
        /// </summary>
        RV_WordFail,

        /// <summary>
        /// PowerPoint不存在
        /// </summary>
        RV_PptNotExist,

        /// <summary>
        /// PowerPoint未安装
        /// </summary>
        RV_PptNotInstall,

        /// <summary>
        /// PowerPoint创建失败
        /// </summary>
        RV_PptCreateFail,

        /// <summary>
        /// PowerPoint操作失败
        /// </summary>
        RV_PptFail,

        /// <summary>
        /// Illustrator不存在
        /// </summary>
        RV_IllustratorNotExist,

        /// <summary>
        /// Illustrator未安装
        /// </summary>
        RV_IllustratorNotInstall,

        /// <summary>
        /// Illustrator创建失败
        /// </summary>
        RV_IllustratorCreateFail,

        /// <summary>
        /// Illustrator操作失败
        /// </summary>
        RV_IllustratorFail,

        /// <summary>
        /// PhotoShop不存在
        /// </summary>
        RV_PhotoShopNotExist,

        /// <summary>
        /// PhotoShop未安装
        /// </summary>
        RV_PhotoShopNotInstall,

        /// <summary>
        /// PhotoShop创建失败
        /// </summary>
        RV_PhotoShopCreateFail,

        /// <summary>
        /// PhotoShop操作失败
        /// </summary>
        RV_PhotoShopFail,

        /// <summary>
        /// CorelDraw不存在
        /// </summary>
        RV_CorelDrawNotExist,

        /// <summary>
        /// CorelDraw未安装
        /// </summary>
        RV_CorelDrawNotInstall,

        /// <summary>
        /// CorelDraw创建失败
        /// </summary>
        RV_CorelDrawCreateFail,

        /// <summary>
        /// CorelDraw操作失败
        /// </summary>
        RV_CorelDrawFail,

        /// <summary>
        /// FeiXiang不存在
        /// </summary>
        RV_FeiXiangNotExist,

        /// <summary>
        /// FeiXiang未安装
        /// </summary>
        RV_FeiXiangNotInstall,

        /// <summary>
        /// FeiXiang创建失败
        /// </summary>
        RV_FeiXiangCreateFail,

        /// <summary>
        /// FeiXiang操作失败
        /// </summary>
        RV_FeiXiangFail,

        /// <summary>
        /// 软件不存在
        /// </summary>
        RV_EveryNotExist,

        /// <summary>
        /// 字体名称为空
        /// </summary>
        RV_FontNameNull,

        /// <summary>
        /// 字体样式为空
        /// </summary>
        RV_SubFontNameNull,

        /// <summary>
        /// 字体PostScript名为空
        /// </summary>
        RV_PSFontNameNull,

        /// <summary>
        /// 不介入
        /// </summary>
        RV_DonotInteract,

        /// <summary>
        /// 失败
        /// </summary>
        RV_Fail
    }

    /// <summary>
    /// 字符类枚举
    /// </summary>
    public enum FontLanguageType
    {
        /// <summary>
        /// 中文字符
        /// </summary>
        Chinese = 0,

        /// <summary>
        /// 西方文字
        /// </summary>
        Western = 2,

        /// <summary>
        /// 错误
        /// </summary>
        None = 99
    }
}
