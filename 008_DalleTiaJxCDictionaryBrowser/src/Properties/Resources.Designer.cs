namespace DalleTia.JxCDictionaryBrowser.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DalleTia.JxCDictionaryBrowser.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてのリソース参照に対して、現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string StrRes_AppName {
            get {
                return ResourceManager.GetString("StrRes_AppName", resourceCulture);
            }
        }
        
        internal static string StrRes_Gender_Both {
            get {
                return ResourceManager.GetString("StrRes_Gender_Both", resourceCulture);
            }
        }
        
        internal static string StrRes_Gender_Feminine {
            get {
                return ResourceManager.GetString("StrRes_Gender_Feminine", resourceCulture);
            }
        }
        
        internal static string StrRes_Gender_Masculine {
            get {
                return ResourceManager.GetString("StrRes_Gender_Masculine", resourceCulture);
            }
        }
        
        internal static string StrRes_Gender_Neuter {
            get {
                return ResourceManager.GetString("StrRes_Gender_Neuter", resourceCulture);
            }
        }
        
        internal static string StrRes_ImportDoneMessage {
            get {
                return ResourceManager.GetString("StrRes_ImportDoneMessage", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_AccentPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_AccentPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_AddEs {
            get {
                return ResourceManager.GetString("StrRes_InflPat_AddEs", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_AddS {
            get {
                return ResourceManager.GetString("StrRes_InflPat_AddS", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_ComparativeOnly {
            get {
                return ResourceManager.GetString("StrRes_InflPat_ComparativeOnly", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_CompareOnly {
            get {
                return ResourceManager.GetString("StrRes_InflPat_CompareOnly", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_EndsInE {
            get {
                return ResourceManager.GetString("StrRes_InflPat_EndsInE", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_EndsInEr {
            get {
                return ResourceManager.GetString("StrRes_InflPat_EndsInEr", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_EStrong {
            get {
                return ResourceManager.GetString("StrRes_InflPat_EStrong", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_FemEqMas_SingularOnly {
            get {
                return ResourceManager.GetString("StrRes_InflPat_FemEqMas_SingularOnly", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_FemPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_FemPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_FemSingular {
            get {
                return ResourceManager.GetString("StrRes_InflPat_FemSingular", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Invariable {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Invariable", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_MasFemPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_MasFemPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_MasFemSingular {
            get {
                return ResourceManager.GetString("StrRes_InflPat_MasFemSingular", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_MasPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_MasPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_MasSingular {
            get {
                return ResourceManager.GetString("StrRes_InflPat_MasSingular", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Modals {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Modals", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_NoChanges {
            get {
                return ResourceManager.GetString("StrRes_InflPat_NoChanges", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_NoComparative {
            get {
                return ResourceManager.GetString("StrRes_InflPat_NoComparative", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_NoInflect {
            get {
                return ResourceManager.GetString("StrRes_InflPat_NoInflect", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_NoInflection {
            get {
                return ResourceManager.GetString("StrRes_InflPat_NoInflection", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_None {
            get {
                return ResourceManager.GetString("StrRes_InflPat_None", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Normal {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Normal", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Plural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Plural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_PluralOnly {
            get {
                return ResourceManager.GetString("StrRes_InflPat_PluralOnly", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_PluralOnlyPluralPossesive {
            get {
                return ResourceManager.GetString("StrRes_InflPat_PluralOnlyPluralPossesive", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Singular {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Singular", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_SingularAndPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_SingularAndPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_SingularEqPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_SingularEqPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_SingularOnly {
            get {
                return ResourceManager.GetString("StrRes_InflPat_SingularOnly", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_SingularOrPlural {
            get {
                return ResourceManager.GetString("StrRes_InflPat_SingularOrPlural", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_SuperlativeOnly {
            get {
                return ResourceManager.GetString("StrRes_InflPat_SuperlativeOnly", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Uninflected {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Uninflected", resourceCulture);
            }
        }
        
        internal static string StrRes_InflPat_Unknown {
            get {
                return ResourceManager.GetString("StrRes_InflPat_Unknown", resourceCulture);
            }
        }
        
        internal static string StrRes_Kana {
            get {
                return ResourceManager.GetString("StrRes_Kana", resourceCulture);
            }
        }
        
        internal static string StrRes_Kanji {
            get {
                return ResourceManager.GetString("StrRes_Kanji", resourceCulture);
            }
        }
        
        internal static string StrRes_Plural {
            get {
                return ResourceManager.GetString("StrRes_Plural", resourceCulture);
            }
        }
        
        internal static string StrRes_QueryDeleteMessage {
            get {
                return ResourceManager.GetString("StrRes_QueryDeleteMessage", resourceCulture);
            }
        }
        
        internal static string StrRes_Singular {
            get {
                return ResourceManager.GetString("StrRes_Singular", resourceCulture);
            }
        }
        
        internal static string StrRes_Source {
            get {
                return ResourceManager.GetString("StrRes_Source", resourceCulture);
            }
        }
        
        internal static string StrRes_Target {
            get {
                return ResourceManager.GetString("StrRes_Target", resourceCulture);
            }
        }
        
        internal static string StrRes_UpdateErrorMessage {
            get {
                return ResourceManager.GetString("StrRes_UpdateErrorMessage", resourceCulture);
            }
        }
        
        internal static string StrRes_UpdateExistCJMessage {
            get {
                return ResourceManager.GetString("StrRes_UpdateExistCJMessage", resourceCulture);
            }
        }
        
        internal static string StrRes_UpdateExistESMessage {
            get {
                return ResourceManager.GetString("StrRes_UpdateExistESMessage", resourceCulture);
            }
        }
        
        internal static string StrRes_UpdateExistJCMessage {
            get {
                return ResourceManager.GetString("StrRes_UpdateExistJCMessage", resourceCulture);
            }
        }
        
        internal static string StrRes_UpdateExistLnHMessage {
            get {
                return ResourceManager.GetString("StrRes_UpdateExistLnHMessage", resourceCulture);
            }
        }
    }
}
