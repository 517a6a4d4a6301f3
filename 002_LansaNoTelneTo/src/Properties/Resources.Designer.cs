using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LansaNo.TelneTo.Properties
{
    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// このクラスで使用されているキャッシュされた ResourceManager インスタンス
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("LansaNo.TelneTo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// リソース検索に使用するカルチャ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap anime_icon_regist
        {
            get { return (Bitmap)ResourceManager.GetObject("anime_icon_regist", resourceCulture); }
        }

        internal static Bitmap backImageViewButton
        {
            get { return (Bitmap)ResourceManager.GetObject("backImageViewButton", resourceCulture); }
        }

        internal static Bitmap backup_icon
        {
            get { return (Bitmap)ResourceManager.GetObject("backup_icon", resourceCulture); }
        }

        internal static Icon dr3
        {
            get { return (Icon)ResourceManager.GetObject("dr3", resourceCulture); }
        }

        internal static Bitmap extensionImage
        {
            get { return (Bitmap)ResourceManager.GetObject("extensionImage", resourceCulture); }
        }

        internal static Bitmap frontImageViewButton
        {
            get { return (Bitmap)ResourceManager.GetObject("frontImageViewButton", resourceCulture); }
        }

        internal static Bitmap help_image
        {
            get { return (Bitmap)ResourceManager.GetObject("help_image", resourceCulture); }
        }

        internal static Bitmap icon
        {
            get { return (Bitmap)ResourceManager.GetObject("icon", resourceCulture); }
        }

        internal static Bitmap icon_add
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_add", resourceCulture); }
        }

        internal static Bitmap icon_bucheck
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_bucheck", resourceCulture); }
        }

        internal static Bitmap icon_delete
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_delete", resourceCulture); }
        }

        internal static Bitmap icon_err
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_err", resourceCulture); }
        }

        internal static Bitmap icon_inport
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_inport", resourceCulture); }
        }

        internal static Bitmap icon_ng
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_ng", resourceCulture); }
        }

        internal static Bitmap icon_noregist
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_noregist", resourceCulture); }
        }

        internal static Bitmap icon_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_normal", resourceCulture); }
        }

        internal static Bitmap icon_notice
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_notice", resourceCulture); }
        }

        internal static Bitmap icon_ok
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_ok", resourceCulture); }
        }

        internal static Bitmap icon_rename
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_rename", resourceCulture); }
        }

        internal static Bitmap icon_star
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_star", resourceCulture); }
        }

        internal static byte[] MinusCursor
        {
            get { return (byte[])ResourceManager.GetObject("MinusCursor", resourceCulture); }
        }

        internal static Bitmap nextCardButton
        {
            get { return (Bitmap)ResourceManager.GetObject("nextCardButton", resourceCulture); }
        }

        internal static Bitmap nextSearchImage
        {
            get { return (Bitmap)ResourceManager.GetObject("nextSearchImage", resourceCulture); }
        }

        internal static Bitmap noimage
        {
            get { return (Bitmap)ResourceManager.GetObject("noimage", resourceCulture); }
        }

        internal static Bitmap noStarMarkImage
        {
            get { return (Bitmap)ResourceManager.GetObject("noStarMarkImage", resourceCulture); }
        }

        internal static byte[] PlusCursor
        {
            get { return (byte[])ResourceManager.GetObject("PlusCursor", resourceCulture); }
        }

        internal static Bitmap previousCardButton
        {
            get { return (Bitmap)ResourceManager.GetObject("previousCardButton", resourceCulture); }
        }

        internal static Bitmap previousSearchImage
        {
            get { return (Bitmap)ResourceManager.GetObject("previousSearchImage", resourceCulture); }
        }

        internal static Bitmap redoButton
        {
            get { return (Bitmap)ResourceManager.GetObject("redoButton", resourceCulture); }
        }

        internal static Bitmap searchMarkImage
        {
            get { return (Bitmap)ResourceManager.GetObject("searchMarkImage", resourceCulture); }
        }

        internal static Bitmap splash
        {
            get { return (Bitmap)ResourceManager.GetObject("splash", resourceCulture); }
        }

        internal static Bitmap starMarkImage
        {
            get { return (Bitmap)ResourceManager.GetObject("starMarkImage", resourceCulture); }
        }

        internal static Bitmap tab_my_select
        {
            get { return (Bitmap)ResourceManager.GetObject("tab_my_select", resourceCulture); }
        }

        internal static Bitmap tab_my_unselect
        {
            get { return (Bitmap)ResourceManager.GetObject("tab_my_unselect", resourceCulture); }
        }

        internal static Bitmap tab_my_unselect_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("tab_my_unselect_disable", resourceCulture); }
        }

        internal static Bitmap tab_others_select
        {
            get { return (Bitmap)ResourceManager.GetObject("tab_others_select", resourceCulture); }
        }

        internal static Bitmap tab_others_unselect
        {
            get { return (Bitmap)ResourceManager.GetObject("tab_others_unselect", resourceCulture); }
        }

        internal static Bitmap tab_others_unselect_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("tab_others_unselect_disable", resourceCulture); }
        }

        internal static Bitmap turn_left
        {
            get { return (Bitmap)ResourceManager.GetObject("turn_left", resourceCulture); }
        }

        internal static Bitmap turn_right
        {
            get { return (Bitmap)ResourceManager.GetObject("turn_right", resourceCulture); }
        }

        internal static Bitmap undoButton
        {
            get { return (Bitmap)ResourceManager.GetObject("undoButton", resourceCulture); }
        }
    }
}
