namespace MultiLabUser {

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class WinFormStrings {

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal WinFormStrings() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MultiLabUser.WinFormStrings", typeof(WinFormStrings).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }

    internal static string T_AbbrAuthorProfile {
        get {
            return ResourceManager.GetString("T_AbbrAuthorProfile", resourceCulture);
        }
    }

    internal static string T_AbbrPassword {
        get {
            return ResourceManager.GetString("T_AbbrPassword", resourceCulture);
        }
    }

    internal static string T_Activate {
        get {
            return ResourceManager.GetString("T_Activate", resourceCulture);
        }
    }

    internal static string T_AdminClass {
        get {
            return ResourceManager.GetString("T_AdminClass", resourceCulture);
        }
    }

    internal static string T_Apply {
        get {
            return ResourceManager.GetString("T_Apply", resourceCulture);
        }
    }

    internal static string T_Channel {
        get {
            return ResourceManager.GetString("T_Channel", resourceCulture);
        }
    }

    internal static string T_ConnectionFailed {
        get {
            return ResourceManager.GetString("T_ConnectionFailed", resourceCulture);
        }
    }

    internal static string T_CurrentName {
        get {
            return ResourceManager.GetString("T_CurrentName", resourceCulture);
        }
    }

    internal static string T_Deactivate {
        get {
            return ResourceManager.GetString("T_Deactivate", resourceCulture);
        }
    }

    internal static string T_DeleteQuestion {
        get {
            return ResourceManager.GetString("T_DeleteQuestion", resourceCulture);
        }
    }

    internal static string T_DevName {
        get {
            return ResourceManager.GetString("T_DevName", resourceCulture);
        }
    }

    internal static string T_ExchgPassword {
        get {
            return ResourceManager.GetString("T_ExchgPassword", resourceCulture);
        }
    }

    internal static string T_ExchgSensName {
        get {
            return ResourceManager.GetString("T_ExchgSensName", resourceCulture);
        }
    }

    internal static string T_Exist {
        get {
            return ResourceManager.GetString("T_Exist", resourceCulture);
        }
    }

    internal static string T_FormCaption {
        get {
            return ResourceManager.GetString("T_FormCaption", resourceCulture);
        }
    }

    internal static string T_GuestClass {
        get {
            return ResourceManager.GetString("T_GuestClass", resourceCulture);
        }
    }

    internal static string T_HelpAboutCaption {
        get {
            return ResourceManager.GetString("T_HelpAboutCaption", resourceCulture);
        }
    }

    internal static string T_InfoAuthorClass {
        get {
            return ResourceManager.GetString("T_InfoAuthorClass", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol1Head {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol1Head", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol2Cat0 {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol2Cat0", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol2Cat1 {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol2Cat1", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol2Cat2 {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol2Cat2", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol2Head {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol2Head", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol2PhotoCat1 {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol2PhotoCat1", resourceCulture);
        }
    }

    internal static string T_InfoAuthorProfileCol2PhotoCat2 {
        get {
            return ResourceManager.GetString("T_InfoAuthorProfileCol2PhotoCat2", resourceCulture);
        }
    }

    internal static string T_InputNewPassword {
        get {
            return ResourceManager.GetString("T_InputNewPassword", resourceCulture);
        }
    }

    internal static string T_InputPassword {
        get {
            return ResourceManager.GetString("T_InputPassword", resourceCulture);
        }
    }

    internal static string T_LoginDeviceError {
        get {
            return ResourceManager.GetString("T_LoginDeviceError", resourceCulture);
        }
    }

    internal static string T_LoginSearchDevice {
        get {
            return ResourceManager.GetString("T_LoginSearchDevice", resourceCulture);
        }
    }

    internal static string T_MenuAbout {
        get {
            return ResourceManager.GetString("T_MenuAbout", resourceCulture);
        }
    }

    internal static string T_MenuContent {
        get {
            return ResourceManager.GetString("T_MenuContent", resourceCulture);
        }
    }

    internal static string T_MenuHelp {
        get {
            return ResourceManager.GetString("T_MenuHelp", resourceCulture);
        }
    }

    internal static string T_MenuLanguage {
        get {
            return ResourceManager.GetString("T_MenuLanguage", resourceCulture);
        }
    }

    internal static string T_MsgBoxError {
        get {
            return ResourceManager.GetString("T_MsgBoxError", resourceCulture);
        }
    }

    internal static string T_MsgBoxInfo {
        get {
            return ResourceManager.GetString("T_MsgBoxInfo", resourceCulture);
        }
    }

    internal static string T_MsgBoxQuestion {
        get {
            return ResourceManager.GetString("T_MsgBoxQuestion", resourceCulture);
        }
    }

    internal static string T_MsgBoxUserMax {
        get {
            return ResourceManager.GetString("T_MsgBoxUserMax", resourceCulture);
        }
    }

    internal static string T_MsgBoxWrongSensor {
        get {
            return ResourceManager.GetString("T_MsgBoxWrongSensor", resourceCulture);
        }
    }

    internal static string T_MsgDoReset {
        get {
            return ResourceManager.GetString("T_MsgDoReset", resourceCulture);
        }
    }

    internal static string T_MsgDoResetPhoto {
        get {
            return ResourceManager.GetString("T_MsgDoResetPhoto", resourceCulture);
        }
    }

    internal static string T_MsgQuestionNewUser {
        get {
            return ResourceManager.GetString("T_MsgQuestionNewUser", resourceCulture);
        }
    }

    internal static string T_MsgRepeatError {
        get {
            return ResourceManager.GetString("T_MsgRepeatError", resourceCulture);
        }
    }

    internal static string T_MsgStartInfo {
        get {
            return ResourceManager.GetString("T_MsgStartInfo", resourceCulture);
        }
    }

    internal static string T_MsgWrongDevice {
        get {
            return ResourceManager.GetString("T_MsgWrongDevice", resourceCulture);
        }
    }

    internal static string T_MsgWrongVersion {
        get {
            return ResourceManager.GetString("T_MsgWrongVersion", resourceCulture);
        }
    }

    internal static string T_NoDelete {
        get {
            return ResourceManager.GetString("T_NoDelete", resourceCulture);
        }
    }

    internal static string T_NoSensorsFound {
        get {
            return ResourceManager.GetString("T_NoSensorsFound", resourceCulture);
        }
    }

    internal static string T_OriginalName {
        get {
            return ResourceManager.GetString("T_OriginalName", resourceCulture);
        }
    }

    internal static string T_RepeatNewPassword {
        get {
            return ResourceManager.GetString("T_RepeatNewPassword", resourceCulture);
        }
    }

    internal static string T_Reset {
        get {
            return ResourceManager.GetString("T_Reset", resourceCulture);
        }
    }

    internal static string T_TipActivate {
        get {
            return ResourceManager.GetString("T_TipActivate", resourceCulture);
        }
    }

    internal static string T_TipAuthorClass {
        get {
            return ResourceManager.GetString("T_TipAuthorClass", resourceCulture);
        }
    }

    internal static string T_TipAuthorGroup {
        get {
            return ResourceManager.GetString("T_TipAuthorGroup", resourceCulture);
        }
    }

    internal static string T_TipAuthorProfileCat0 {
        get {
            return ResourceManager.GetString("T_TipAuthorProfileCat0", resourceCulture);
        }
    }

    internal static string T_TipAuthorProfileCat1 {
        get {
            return ResourceManager.GetString("T_TipAuthorProfileCat1", resourceCulture);
        }
    }

    internal static string T_TipAuthorProfileCat2 {
        get {
            return ResourceManager.GetString("T_TipAuthorProfileCat2", resourceCulture);
        }
    }

    internal static string T_TipAuthorProfilePhotoCat1 {
        get {
            return ResourceManager.GetString("T_TipAuthorProfilePhotoCat1", resourceCulture);
        }
    }

    internal static string T_TipAuthorProfilePhotoCat2 {
        get {
            return ResourceManager.GetString("T_TipAuthorProfilePhotoCat2", resourceCulture);
        }
    }

    internal static string T_TipDeactivate {
        get {
            return ResourceManager.GetString("T_TipDeactivate", resourceCulture);
        }
    }

    internal static string T_TipDelete {
        get {
            return ResourceManager.GetString("T_TipDelete", resourceCulture);
        }
    }

    internal static string T_TipDown {
        get {
            return ResourceManager.GetString("T_TipDown", resourceCulture);
        }
    }

    internal static string T_TipExchgPassword {
        get {
            return ResourceManager.GetString("T_TipExchgPassword", resourceCulture);
        }
    }

    internal static string T_TipLoginSearchDevice {
        get {
            return ResourceManager.GetString("T_TipLoginSearchDevice", resourceCulture);
        }
    }

    internal static string T_TipPassword {
        get {
            return ResourceManager.GetString("T_TipPassword", resourceCulture);
        }
    }

    internal static string T_TipResetSensor {
        get {
            return ResourceManager.GetString("T_TipResetSensor", resourceCulture);
        }
    }

    internal static string T_TipTransmit {
        get {
            return ResourceManager.GetString("T_TipTransmit", resourceCulture);
        }
    }

    internal static string T_TipTransmitSensor {
        get {
            return ResourceManager.GetString("T_TipTransmitSensor", resourceCulture);
        }
    }

    internal static string T_TipUp {
        get {
            return ResourceManager.GetString("T_TipUp", resourceCulture);
        }
    }

    internal static string T_TitleExchgSensName {
        get {
            return ResourceManager.GetString("T_TitleExchgSensName", resourceCulture);
        }
    }

    internal static string T_TransmissionFinished {
        get {
            return ResourceManager.GetString("T_TransmissionFinished", resourceCulture);
        }
    }

    internal static string T_Transmit {
        get {
            return ResourceManager.GetString("T_Transmit", resourceCulture);
        }
    }

    internal static string T_UserAccount {
        get {
            return ResourceManager.GetString("T_UserAccount", resourceCulture);
        }
    }

    internal static string T_UserAdministration {
        get {
            return ResourceManager.GetString("T_UserAdministration", resourceCulture);
        }
    }

    internal static string T_UserClass {
        get {
            return ResourceManager.GetString("T_UserClass", resourceCulture);
        }
    }

    internal static string T_UserName {
        get {
            return ResourceManager.GetString("T_UserName", resourceCulture);
        }
    }
}
}
