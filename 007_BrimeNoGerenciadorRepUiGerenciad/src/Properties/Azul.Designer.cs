namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Azul : global::System.Configuration.ApplicationSettingsBase {
        
        private static Azul defaultInstance = ((Azul)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Azul())));
        
        public static Azul Default {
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
        [global::System.Configuration.DefaultSettingValueAttribute("207, 222, 229")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("230, 238, 240")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("207, 222, 229")]
        public global::System.Drawing.Color corFonteInformativo {
            get {
                return ((global::System.Drawing.Color)(this["corFonteInformativo"]));
            }
            set {
                this["corFonteInformativo"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("8, 28, 47")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("8, 44, 80")]
        public global::System.Drawing.Color corFonteMaskedTextBox {
            get {
                return ((global::System.Drawing.Color)(this["corFonteMaskedTextBox"]));
            }
            set {
                this["corFonteMaskedTextBox"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color corFundoCombo {
            get {
                return ((global::System.Drawing.Color)(this["corFundoCombo"]));
            }
            set {
                this["corFundoCombo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8, 44, 80")]
        public global::System.Drawing.Color corFonteComboBox {
            get {
                return ((global::System.Drawing.Color)(this["corFonteComboBox"]));
            }
            set {
                this["corFonteComboBox"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 11.25pt, style=Bold")]
        public global::System.Drawing.Font fonteGroupBoxVerdanaNegrito {
            get {
                return ((global::System.Drawing.Font)(this["fonteGroupBoxVerdanaNegrito"]));
            }
            set {
                this["fonteGroupBoxVerdanaNegrito"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color corFundoMasked {
            get {
                return ((global::System.Drawing.Color)(this["corFundoMasked"]));
            }
            set {
                this["corFundoMasked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("242, 242, 242")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("207, 222, 229")]
        public global::System.Drawing.Color corLinhaDefault {
            get {
                return ((global::System.Drawing.Color)(this["corLinhaDefault"]));
            }
            set {
                this["corLinhaDefault"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color corLinhaExtra {
            get {
                return ((global::System.Drawing.Color)(this["corLinhaExtra"]));
            }
            set {
                this["corLinhaExtra"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 11.25pt, style=Bold")]
        public global::System.Drawing.Font fonteTituloVerdanaNegrito {
            get {
                return ((global::System.Drawing.Font)(this["fonteTituloVerdanaNegrito"]));
            }
            set {
                this["fonteTituloVerdanaNegrito"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verdana, 9.75pt, style=Bold")]
        public global::System.Drawing.Font fonteVerdanaNegrito {
            get {
                return ((global::System.Drawing.Font)(this["fonteVerdanaNegrito"]));
            }
            set {
                this["fonteVerdanaNegrito"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8, 28, 47")]
        public global::System.Drawing.Color myBackColors {
            get {
                return ((global::System.Drawing.Color)(this["myBackColors"]));
            }
            set {
                this["myBackColors"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("242, 242, 242")]
        public global::System.Drawing.Color corLinkAtalho {
            get {
                return ((global::System.Drawing.Color)(this["corLinkAtalho"]));
            }
            set {
                this["corLinkAtalho"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("8, 44, 80")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("200, 28")]
        public global::System.Drawing.Size tamBtnVerificarStatusPapel {
            get {
                return ((global::System.Drawing.Size)(this["tamBtnVerificarStatusPapel"]));
            }
            set {
                this["tamBtnVerificarStatusPapel"] = value;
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
