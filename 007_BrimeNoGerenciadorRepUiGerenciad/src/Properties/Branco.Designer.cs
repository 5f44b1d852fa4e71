namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Branco : global::System.Configuration.ApplicationSettingsBase {
        
        private static Branco defaultInstance = ((Branco)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Branco())));
        
        public static Branco Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool layoutAtual {
            get {
                return ((bool)(this["layoutAtual"]));
            }
            set {
                this["layoutAtual"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64, 64, 64")]
        public global::System.Drawing.Color corFonteDefault {
            get {
                return ((global::System.Drawing.Color)(this["corFonteDefault"]));
            }
            set {
                this["corFonteDefault"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 51, 102")]
        public global::System.Drawing.Color corFonteTitulo {
            get {
                return ((global::System.Drawing.Color)(this["corFonteTitulo"]));
            }
            set {
                this["corFonteTitulo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22, 22, 22")]
        public global::System.Drawing.Color corFonteExtra {
            get {
                return ((global::System.Drawing.Color)(this["corFonteExtra"]));
            }
            set {
                this["corFonteExtra"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70, 130, 184")]
        public global::System.Drawing.Color corLinha {
            get {
                return ((global::System.Drawing.Color)(this["corLinha"]));
            }
            set {
                this["corLinha"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("240, 240, 240")]
        public global::System.Drawing.Color corFormMain {
            get {
                return ((global::System.Drawing.Color)(this["corFormMain"]));
            }
            set {
                this["corFormMain"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color corFundoGridBranco {
            get {
                return ((global::System.Drawing.Color)(this["corFundoGridBranco"]));
            }
            set {
                this["corFundoGridBranco"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22, 22, 22")]
        public global::System.Drawing.Color corFonteGrid {
            get {
                return ((global::System.Drawing.Color)(this["corFonteGrid"]));
            }
            set {
                this["corFonteGrid"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color corFundo {
            get {
                return ((global::System.Drawing.Color)(this["corFundo"]));
            }
            set {
                this["corFundo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200, 200")]
        public global::System.Drawing.Color corFundoLinha {
            get {
                return ((global::System.Drawing.Color)(this["corFundoLinha"]));
            }
            set {
                this["corFundoLinha"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("230, 230, 230")]
        public global::System.Drawing.Color myBackColor {
            get {
                return ((global::System.Drawing.Color)(this["myBackColor"]));
            }
            set {
                this["myBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 9.75pt")]
        public global::System.Drawing.Font fonteVerdanaNormal {
            get {
                return ((global::System.Drawing.Font)(this["fonteVerdanaNormal"]));
            }
            set {
                this["fonteVerdanaNormal"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 9.75pt, style=Bold")]
        public global::System.Drawing.Font fonteCabecalhoGridVerdanaNegrito {
            get {
                return ((global::System.Drawing.Font)(this["fonteCabecalhoGridVerdanaNegrito"]));
            }
            set {
                this["fonteCabecalhoGridVerdanaNegrito"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 9.75pt, style=Bold")]
        public global::System.Drawing.Font fonteGroupBoxVerdanaNegritoBis {
            get {
                return ((global::System.Drawing.Font)(this["fonteGroupBoxVerdanaNegritoBis"]));
            }
            set {
                this["fonteGroupBoxVerdanaNegritoBis"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 8.25pt")]
        public global::System.Drawing.Font fonteVerdanaNormalAtalho {
            get {
                return ((global::System.Drawing.Font)(this["fonteVerdanaNormalAtalho"]));
            }
            set {
                this["fonteVerdanaNormalAtalho"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 7pt")]
        public global::System.Drawing.Font fonteVerdanaPequena {
            get {
                return ((global::System.Drawing.Font)(this["fonteVerdanaPequena"]));
            }
            set {
                this["fonteVerdanaPequena"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("105, 30")]
        public global::System.Drawing.Size tamBtn {
            get {
                return ((global::System.Drawing.Size)(this["tamBtn"]));
            }
            set {
                this["tamBtn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("240, 23")]
        public global::System.Drawing.Size tamBtn22 {
            get {
                return ((global::System.Drawing.Size)(this["tamBtn22"]));
            }
            set {
                this["tamBtn22"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 28")]
        public global::System.Drawing.Size tamBtnEnviarAlteracoes {
            get {
                return ((global::System.Drawing.Size)(this["tamBtnEnviarAlteracoes"]));
            }
            set {
                this["tamBtnEnviarAlteracoes"] = value;
            }
        }
    }
}
