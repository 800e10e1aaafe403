namespace Resources {
    /// <summary>
    ///   Web uygulamanız için yerelleştirilmiş dizeler vb. gibi kayıtları aramak, vb. amacıyla oluşturulmuş,
    ///   sınıflandırılmış bir kaynak sınıfı.
    /// </summary>
    // Bu sınıf ResGen veya Visual Studio gibi bir araç kullanılarak StronglyTypedResourceBuilder
    // sınıfı tarafından otomatik olarak oluşturulmuştur.
    // Bir üye eklemek veya kaldırmak için lütfen ResX dosyanızı düzenledikten sonra ResGen aracını yeniden çalıştırın
    // veya VS projenizi oluşturun.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceDB {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResourceDB() {
        }

        /// <summary>
        ///   Bu sınıf tarafından kullanılan önbelleğe alınmış ResourceManager örneğini döndürür.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourceDB", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Normal kaynak araması için geçerli iş parçacığının CurrentUICulture
        ///   özelliğini geçersiz kılar.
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
        
        internal static string v_1_0_0_10 {
            get {
                return ResourceManager.GetString("v_1_0_0_10", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_11 {
            get {
                return ResourceManager.GetString("v_1_0_0_11", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_12 {
            get {
                return ResourceManager.GetString("v_1_0_0_12", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_13 {
            get {
                return ResourceManager.GetString("v_1_0_0_13", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_14 {
            get {
                return ResourceManager.GetString("v_1_0_0_14", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_15 {
            get {
                return ResourceManager.GetString("v_1_0_0_15", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_16 {
            get {
                return ResourceManager.GetString("v_1_0_0_16", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_17 {
            get {
                return ResourceManager.GetString("v_1_0_0_17", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_18 {
            get {
                return ResourceManager.GetString("v_1_0_0_18", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_19 {
            get {
                return ResourceManager.GetString("v_1_0_0_19", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_2 {
            get {
                return ResourceManager.GetString("v_1_0_0_2", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_20 {
            get {
                return ResourceManager.GetString("v_1_0_0_20", resourceCulture);
            }
        }
        
        internal static string V_1_0_0_21 {
            get {
                return ResourceManager.GetString("V_1_0_0_21", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_22 {
            get {
                return ResourceManager.GetString("v_1_0_0_22", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_23 {
            get {
                return ResourceManager.GetString("v_1_0_0_23", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_24 {
            get {
                return ResourceManager.GetString("v_1_0_0_24", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_25 {
            get {
                return ResourceManager.GetString("v_1_0_0_25", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_26 {
            get {
                return ResourceManager.GetString("v_1_0_0_26", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_27 {
            get {
                return ResourceManager.GetString("v_1_0_0_27", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_28 {
            get {
                return ResourceManager.GetString("v_1_0_0_28", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_29 {
            get {
                return ResourceManager.GetString("v_1_0_0_29", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_3 {
            get {
                return ResourceManager.GetString("v_1_0_0_3", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_30 {
            get {
                return ResourceManager.GetString("v_1_0_0_30", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_31 {
            get {
                return ResourceManager.GetString("v_1_0_0_31", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_32 {
            get {
                return ResourceManager.GetString("v_1_0_0_32", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_33 {
            get {
                return ResourceManager.GetString("v_1_0_0_33", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_34 {
            get {
                return ResourceManager.GetString("v_1_0_0_34", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_35 {
            get {
                return ResourceManager.GetString("v_1_0_0_35", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_36 {
            get {
                return ResourceManager.GetString("v_1_0_0_36", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_37 {
            get {
                return ResourceManager.GetString("v_1_0_0_37", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_38 {
            get {
                return ResourceManager.GetString("v_1_0_0_38", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_39 {
            get {
                return ResourceManager.GetString("v_1_0_0_39", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_4 {
            get {
                return ResourceManager.GetString("v_1_0_0_4", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_40 {
            get {
                return ResourceManager.GetString("v_1_0_0_40", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_41 {
            get {
                return ResourceManager.GetString("v_1_0_0_41", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_42 {
            get {
                return ResourceManager.GetString("v_1_0_0_42", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_43 {
            get {
                return ResourceManager.GetString("v_1_0_0_43", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_44 {
            get {
                return ResourceManager.GetString("v_1_0_0_44", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_45 {
            get {
                return ResourceManager.GetString("v_1_0_0_45", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_46 {
            get {
                return ResourceManager.GetString("v_1_0_0_46", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_47 {
            get {
                return ResourceManager.GetString("v_1_0_0_47", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_48 {
            get {
                return ResourceManager.GetString("v_1_0_0_48", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_49 {
            get {
                return ResourceManager.GetString("v_1_0_0_49", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_5 {
            get {
                return ResourceManager.GetString("v_1_0_0_5", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_50 {
            get {
                return ResourceManager.GetString("v_1_0_0_50", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_51 {
            get {
                return ResourceManager.GetString("v_1_0_0_51", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_52 {
            get {
                return ResourceManager.GetString("v_1_0_0_52", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_53 {
            get {
                return ResourceManager.GetString("v_1_0_0_53", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_54 {
            get {
                return ResourceManager.GetString("v_1_0_0_54", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_55 {
            get {
                return ResourceManager.GetString("v_1_0_0_55", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_56 {
            get {
                return ResourceManager.GetString("v_1_0_0_56", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_57 {
            get {
                return ResourceManager.GetString("v_1_0_0_57", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_58 {
            get {
                return ResourceManager.GetString("v_1_0_0_58", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_59 {
            get {
                return ResourceManager.GetString("v_1_0_0_59", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_6 {
            get {
                return ResourceManager.GetString("v_1_0_0_6", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_60 {
            get {
                return ResourceManager.GetString("v_1_0_0_60", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_61 {
            get {
                return ResourceManager.GetString("v_1_0_0_61", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_62 {
            get {
                return ResourceManager.GetString("v_1_0_0_62", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_63 {
            get {
                return ResourceManager.GetString("v_1_0_0_63", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_64 {
            get {
                return ResourceManager.GetString("v_1_0_0_64", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_65 {
            get {
                return ResourceManager.GetString("v_1_0_0_65", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_66 {
            get {
                return ResourceManager.GetString("v_1_0_0_66", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_67 {
            get {
                return ResourceManager.GetString("v_1_0_0_67", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_68 {
            get {
                return ResourceManager.GetString("v_1_0_0_68", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_69 {
            get {
                return ResourceManager.GetString("v_1_0_0_69", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_7 {
            get {
                return ResourceManager.GetString("v_1_0_0_7", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_70 {
            get {
                return ResourceManager.GetString("v_1_0_0_70", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_71 {
            get {
                return ResourceManager.GetString("v_1_0_0_71", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_72 {
            get {
                return ResourceManager.GetString("v_1_0_0_72", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_73 {
            get {
                return ResourceManager.GetString("v_1_0_0_73", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_74 {
            get {
                return ResourceManager.GetString("v_1_0_0_74", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_75 {
            get {
                return ResourceManager.GetString("v_1_0_0_75", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_76 {
            get {
                return ResourceManager.GetString("v_1_0_0_76", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_77 {
            get {
                return ResourceManager.GetString("v_1_0_0_77", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_78 {
            get {
                return ResourceManager.GetString("v_1_0_0_78", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_79 {
            get {
                return ResourceManager.GetString("v_1_0_0_79", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_8 {
            get {
                return ResourceManager.GetString("v_1_0_0_8", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_80 {
            get {
                return ResourceManager.GetString("v_1_0_0_80", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_81 {
            get {
                return ResourceManager.GetString("v_1_0_0_81", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_82 {
            get {
                return ResourceManager.GetString("v_1_0_0_82", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_83 {
            get {
                return ResourceManager.GetString("v_1_0_0_83", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_84 {
            get {
                return ResourceManager.GetString("v_1_0_0_84", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_85 {
            get {
                return ResourceManager.GetString("v_1_0_0_85", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_86 {
            get {
                return ResourceManager.GetString("v_1_0_0_86", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_87 {
            get {
                return ResourceManager.GetString("v_1_0_0_87", resourceCulture);
            }
        }
        
        internal static string v_1_0_0_9 {
            get {
                return ResourceManager.GetString("v_1_0_0_9", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_0 {
            get {
                return ResourceManager.GetString("v_2_0_0_0", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_10 {
            get {
                return ResourceManager.GetString("v_2_0_0_10", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_11 {
            get {
                return ResourceManager.GetString("v_2_0_0_11", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_12 {
            get {
                return ResourceManager.GetString("v_2_0_0_12", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_13 {
            get {
                return ResourceManager.GetString("v_2_0_0_13", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_14 {
            get {
                return ResourceManager.GetString("v_2_0_0_14", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_15 {
            get {
                return ResourceManager.GetString("v_2_0_0_15", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_16 {
            get {
                return ResourceManager.GetString("v_2_0_0_16", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_17 {
            get {
                return ResourceManager.GetString("v_2_0_0_17", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_18 {
            get {
                return ResourceManager.GetString("v_2_0_0_18", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_19 {
            get {
                return ResourceManager.GetString("v_2_0_0_19", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_20 {
            get {
                return ResourceManager.GetString("v_2_0_0_20", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_21 {
            get {
                return ResourceManager.GetString("v_2_0_0_21", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_22 {
            get {
                return ResourceManager.GetString("v_2_0_0_22", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_23 {
            get {
                return ResourceManager.GetString("v_2_0_0_23", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_24 {
            get {
                return ResourceManager.GetString("v_2_0_0_24", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_25 {
            get {
                return ResourceManager.GetString("v_2_0_0_25", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_26 {
            get {
                return ResourceManager.GetString("v_2_0_0_26", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_27 {
            get {
                return ResourceManager.GetString("v_2_0_0_27", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_28 {
            get {
                return ResourceManager.GetString("v_2_0_0_28", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_29 {
            get {
                return ResourceManager.GetString("v_2_0_0_29", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_30 {
            get {
                return ResourceManager.GetString("v_2_0_0_30", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_31 {
            get {
                return ResourceManager.GetString("v_2_0_0_31", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_32 {
            get {
                return ResourceManager.GetString("v_2_0_0_32", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_33 {
            get {
                return ResourceManager.GetString("v_2_0_0_33", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_34 {
            get {
                return ResourceManager.GetString("v_2_0_0_34", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_35 {
            get {
                return ResourceManager.GetString("v_2_0_0_35", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_36 {
            get {
                return ResourceManager.GetString("v_2_0_0_36", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_37 {
            get {
                return ResourceManager.GetString("v_2_0_0_37", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_38 {
            get {
                return ResourceManager.GetString("v_2_0_0_38", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_39 {
            get {
                return ResourceManager.GetString("v_2_0_0_39", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_40 {
            get {
                return ResourceManager.GetString("v_2_0_0_40", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_41 {
            get {
                return ResourceManager.GetString("v_2_0_0_41", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_42 {
            get {
                return ResourceManager.GetString("v_2_0_0_42", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_43 {
            get {
                return ResourceManager.GetString("v_2_0_0_43", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_44 {
            get {
                return ResourceManager.GetString("v_2_0_0_44", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_45 {
            get {
                return ResourceManager.GetString("v_2_0_0_45", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_46 {
            get {
                return ResourceManager.GetString("v_2_0_0_46", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_47 {
            get {
                return ResourceManager.GetString("v_2_0_0_47", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_48 {
            get {
                return ResourceManager.GetString("v_2_0_0_48", resourceCulture);
            }
        }
        
        internal static string v_2_0_0_49 {
            get {
                return ResourceManager.GetString("v_2_0_0_49", resourceCulture);
            }
        }
    }
}
