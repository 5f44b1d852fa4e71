namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso de tipo strongly-typed para localizar cadeias de caracteres, etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache pela classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso fortemente tipado.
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
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap about_logo_azul {
            get {
                object obj = ResourceManager.GetObject("about_logo_azul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap about_logo_bco {
            get {
                object obj = ResourceManager.GetObject("about_logo_bco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap about_logo_pto {
            get {
                object obj = ResourceManager.GetObject("about_logo_pto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um recurso localizado do tipo System.Drawing.Icon semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon app {
            get {
                object obj = ResourceManager.GetObject("app", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_alarmes {
            get {
                object obj = ResourceManager.GetObject("azul_alarmes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_atualizar_relogio {
            get {
                object obj = ResourceManager.GetObject("azul_atualizar_relogio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_inner_ponto_barras {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_inner_ponto_barras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_inner_ponto_bio {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_inner_ponto_bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_inner_ponto_biobarras {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_inner_ponto_biobarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_inner_ponto_bioprox {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_inner_ponto_bioprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_inner_ponto_proxx {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_inner_ponto_proxx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_repbarras {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_repbarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_repbio {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_repbio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_repbiobarras {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_repbiobarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_repbioprox {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_repbioprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_repprox {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_repprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_coletar_dados {
            get {
                object obj = ResourceManager.GetObject("azul_coletar_dados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_controle_acesso {
            get {
                object obj = ResourceManager.GetObject("azul_controle_acesso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_empregador {
            get {
                object obj = ResourceManager.GetObject("azul_empregador", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_empregados {
            get {
                object obj = ResourceManager.GetObject("azul_empregados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_enviar_configuracao {
            get {
                object obj = ResourceManager.GetObject("azul_enviar_configuracao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_horario_verao {
            get {
                object obj = ResourceManager.GetObject("azul_horario_verao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_horarios_acesso {
            get {
                object obj = ResourceManager.GetObject("azul_horarios_acesso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_logo_top {
            get {
                object obj = ResourceManager.GetObject("azul_logo_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bemvindo_inner_rep_plus {
            get {
                object obj = ResourceManager.GetObject("bemvindo_inner_rep_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_azul_sem_texto {
            get {
                object obj = ResourceManager.GetObject("botao_azul_sem_texto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_azul_sem_texto2 {
            get {
                object obj = ResourceManager.GetObject("botao_azul_sem_texto2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_azul_sem_textoExtra {
            get {
                object obj = ResourceManager.GetObject("botao_azul_sem_textoExtra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_branco_sem_texto {
            get {
                object obj = ResourceManager.GetObject("botao_branco_sem_texto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_branco_sem_texto2 {
            get {
                object obj = ResourceManager.GetObject("botao_branco_sem_texto2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_branco_sem_texto3_gif {
            get {
                object obj = ResourceManager.GetObject("botao_branco_sem_texto3_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_branco_sem_textoExtra {
            get {
                object obj = ResourceManager.GetObject("botao_branco_sem_textoExtra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_preto_sem_texto2 {
            get {
                object obj = ResourceManager.GetObject("botao_preto_sem_texto2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_preto_sem_textoExtra {
            get {
                object obj = ResourceManager.GetObject("botao_preto_sem_textoExtra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap botao_sem_texto {
            get {
                object obj = ResourceManager.GetObject("botao_sem_texto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_alarmes {
            get {
                object obj = ResourceManager.GetObject("branco_alarmes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_atualizar_relogio {
            get {
                object obj = ResourceManager.GetObject("branco_atualizar_relogio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_inner_ponto_barras {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_inner_ponto_barras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_inner_ponto_bio {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_inner_ponto_bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_inner_ponto_biobarras {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_inner_ponto_biobarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_inner_ponto_bioprox {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_inner_ponto_bioprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_inner_ponto_proxx {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_inner_ponto_proxx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_repbarras {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_repbarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_repbio {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_repbio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_repbiobarras {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_repbiobarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_repbioprox {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_repbioprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_repproxx {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_repproxx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_coletar_dados {
            get {
                object obj = ResourceManager.GetObject("branco_coletar_dados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_controle_acesso {
            get {
                object obj = ResourceManager.GetObject("branco_controle_acesso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_enviar_configuracao {
            get {
                object obj = ResourceManager.GetObject("branco_enviar_configuracao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_horarios_acesso {
            get {
                object obj = ResourceManager.GetObject("branco_horarios_acesso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_logo_top {
            get {
                object obj = ResourceManager.GetObject("branco_logo_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string btnALTERAR {
            get {
                return ResourceManager.GetString("btnALTERAR", resourceCulture);
            }
        }
        
        internal static string btnCONCLUIDO {
            get {
                return ResourceManager.GetString("btnCONCLUIDO", resourceCulture);
            }
        }
        
        internal static string btnEXCLUIR {
            get {
                return ResourceManager.GetString("btnEXCLUIR", resourceCulture);
            }
        }
        
        internal static string btnINCLUIR {
            get {
                return ResourceManager.GetString("btnINCLUIR", resourceCulture);
            }
        }
        
        internal static string btnNAO {
            get {
                return ResourceManager.GetString("btnNAO", resourceCulture);
            }
        }
        
        internal static string btnOk {
            get {
                return ResourceManager.GetString("btnOk", resourceCulture);
            }
        }
        
        internal static string btnSIM {
            get {
                return ResourceManager.GetString("btnSIM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cópia_de_Impressora_sem_papel {
            get {
                object obj = ResourceManager.GetObject("Cópia de Impressora sem papel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um recurso localizado do tipo byte[] semelhante a System.Byte[].
        /// </summary>
        internal static byte[] DotNetZipDLL {
            get {
                object obj = ResourceManager.GetObject("DotNetZipDLL", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string DotNetZipXml {
            get {
                return ResourceManager.GetString("DotNetZipXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap duvida_azul {
            get {
                object obj = ResourceManager.GetObject("duvida_azul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap duvida_branco {
            get {
                object obj = ResourceManager.GetObject("duvida_branco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap duvida_preto {
            get {
                object obj = ResourceManager.GetObject("duvida_preto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string errACONTECEU_ERRO {
            get {
                return ResourceManager.GetString("errACONTECEU_ERRO", resourceCulture);
            }
        }
        
        internal static string errACONTECEU_ERRO_COMUNIC_UI {
            get {
                return ResourceManager.GetString("errACONTECEU_ERRO_COMUNIC_UI", resourceCulture);
            }
        }
        
        internal static string errACONTECEU_ERRO_COMUNIC_UI_1 {
            get {
                return ResourceManager.GetString("errACONTECEU_ERRO_COMUNIC_UI_1", resourceCulture);
            }
        }
        
        internal static string errACONTECEU_ERRO_UI {
            get {
                return ResourceManager.GetString("errACONTECEU_ERRO_UI", resourceCulture);
            }
        }
        
        internal static string errACONTECEU_UM_ERRO_1 {
            get {
                return ResourceManager.GetString("errACONTECEU_UM_ERRO_1", resourceCulture);
            }
        }
        
        internal static string errACONTECU_UM_ERRO_INESPERADO {
            get {
                return ResourceManager.GetString("errACONTECU_UM_ERRO_INESPERADO", resourceCulture);
            }
        }
        
        internal static string errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA {
            get {
                return ResourceManager.GetString("errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA", resourceCulture);
            }
        }
        
        internal static string errALTERAR {
            get {
                return ResourceManager.GetString("errALTERAR", resourceCulture);
            }
        }
        
        internal static string errARQUIVO {
            get {
                return ResourceManager.GetString("errARQUIVO", resourceCulture);
            }
        }
        
        internal static string errARQUIVO_JA_EXISTE {
            get {
                return ResourceManager.GetString("errARQUIVO_JA_EXISTE", resourceCulture);
            }
        }
        
        internal static string errCOMUNICACAO {
            get {
                return ResourceManager.GetString("errCOMUNICACAO", resourceCulture);
            }
        }
        
        internal static string errCONSULTAR {
            get {
                return ResourceManager.GetString("errCONSULTAR", resourceCulture);
            }
        }
        
        internal static string errCONSULTAR_SISTEMA_SERA_FECHADO {
            get {
                return ResourceManager.GetString("errCONSULTAR_SISTEMA_SERA_FECHADO", resourceCulture);
            }
        }
        
        internal static string errERRO_PESQUISAR_ULTIMO_NSR {
            get {
                return ResourceManager.GetString("errERRO_PESQUISAR_ULTIMO_NSR", resourceCulture);
            }
        }
        
        internal static string errEXCLUIR {
            get {
                return ResourceManager.GetString("errEXCLUIR", resourceCulture);
            }
        }
        
        internal static string errEXPORTACAO_MARCACOES {
            get {
                return ResourceManager.GetString("errEXPORTACAO_MARCACOES", resourceCulture);
            }
        }
        
        internal static string errGRAVAR {
            get {
                return ResourceManager.GetString("errGRAVAR", resourceCulture);
            }
        }
        
        internal static string errINCLUIR {
            get {
                return ResourceManager.GetString("errINCLUIR", resourceCulture);
            }
        }
        
        internal static string errMANUTENCAO_BANCO_DADOS {
            get {
                return ResourceManager.GetString("errMANUTENCAO_BANCO_DADOS", resourceCulture);
            }
        }
        
        internal static string errMOSTRAR_HELP {
            get {
                return ResourceManager.GetString("errMOSTRAR_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exclamacao_azul {
            get {
                object obj = ResourceManager.GetObject("exclamacao_azul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exclamacao_branco {
            get {
                object obj = ResourceManager.GetObject("exclamacao_branco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exclamacao_preto {
            get {
                object obj = ResourceManager.GetObject("exclamacao_preto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap excluir {
            get {
                object obj = ResourceManager.GetObject("excluir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fundo {
            get {
                object obj = ResourceManager.GetObject("fundo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gelo_empregador {
            get {
                object obj = ResourceManager.GetObject("gelo_empregador", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gelo_empregados {
            get {
                object obj = ResourceManager.GetObject("gelo_empregados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gelo_horario_verao {
            get {
                object obj = ResourceManager.GetObject("gelo_horario_verao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um recurso localizado do tipo byte[] semelhante a System.Byte[].
        /// </summary>
        internal static byte[] GerarZipRepA {
            get {
                object obj = ResourceManager.GetObject("GerarZipRepA", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Horario {
            get {
                object obj = ResourceManager.GetObject("Horario", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icone_gerenciador_de_inners_aprovado {
            get {
                object obj = ResourceManager.GetObject("icone_gerenciador-de-inners_aprovado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap imagem_boa {
            get {
                object obj = ResourceManager.GetObject("imagem_boa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_alerta_atencao {
            get {
                object obj = ResourceManager.GetObject("img_alerta_atencao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_alerta_concluido {
            get {
                object obj = ResourceManager.GetObject("img_alerta_concluido", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_alerta_interrogacao {
            get {
                object obj = ResourceManager.GetObject("img_alerta_interrogacao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Impressora_sem_papel {
            get {
                object obj = ResourceManager.GetObject("Impressora sem papel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Impressora_sem_papel1 {
            get {
                object obj = ResourceManager.GetObject("Impressora sem papel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Impressora_sem_papel2 {
            get {
                object obj = ResourceManager.GetObject("Impressora sem papel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Inner_Ponto4 {
            get {
                object obj = ResourceManager.GetObject("Inner_Ponto4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Inova3 {
            get {
                object obj = ResourceManager.GetObject("Inova3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Limpar {
            get {
                object obj = ResourceManager.GetObject("Limpar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logo_top {
            get {
                object obj = ResourceManager.GetObject("logo_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um recurso localizado do tipo byte[] semelhante a System.Byte[].
        /// </summary>
        internal static byte[] Morpho_MorphoAcquisition {
            get {
                object obj = ResourceManager.GetObject("Morpho_MorphoAcquisition", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um recurso localizado do tipo byte[] semelhante a System.Byte[].
        /// </summary>
        internal static byte[] Morpho_MorphoSmart {
            get {
                object obj = ResourceManager.GetObject("Morpho_MorphoSmart", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string msg_AFD_CAMINHO_MUITO_LONGO {
            get {
                return ResourceManager.GetString("msg_AFD_CAMINHO_MUITO_LONGO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_ERRO_EXCLUIR_ARQUIVO {
            get {
                return ResourceManager.GetString("msg_AFD_ERRO_EXCLUIR_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_ERRO_PROCESSAR_AFD {
            get {
                return ResourceManager.GetString("msg_AFD_ERRO_PROCESSAR_AFD", resourceCulture);
            }
        }
        
        internal static string msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA {
            get {
                return ResourceManager.GetString("msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA", resourceCulture);
            }
        }
        
        internal static string msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA_DETALHE {
            get {
                return ResourceManager.GetString("msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA_DETALHE", resourceCulture);
            }
        }
        
        internal static string msg_AFD_ESPACAMENTO_LINHAS {
            get {
                return ResourceManager.GetString("msg_AFD_ESPACAMENTO_LINHAS", resourceCulture);
            }
        }
        
        internal static string msg_AFD_GRAVANDO_ARQUIVO {
            get {
                return ResourceManager.GetString("msg_AFD_GRAVANDO_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND {
            get {
                return ResourceManager.GetString("msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string msg_AFD_GRAVANDO_ARQUIVO_FALHA {
            get {
                return ResourceManager.GetString("msg_AFD_GRAVANDO_ARQUIVO_FALHA", resourceCulture);
            }
        }
        
        internal static string msg_AFD_GRAVANDO_ARQUIVO_SUCESSO {
            get {
                return ResourceManager.GetString("msg_AFD_GRAVANDO_ARQUIVO_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_INICIANDO_EXPORTACAO {
            get {
                return ResourceManager.GetString("msg_AFD_INICIANDO_EXPORTACAO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_PROCESSANDO_ARQUIVO {
            get {
                return ResourceManager.GetString("msg_AFD_PROCESSANDO_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_PROCESSANDO_COM_SUCESSO {
            get {
                return ResourceManager.GetString("msg_AFD_PROCESSANDO_COM_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msg_AFD_PROCESSANDO_REP {
            get {
                return ResourceManager.GetString("msg_AFD_PROCESSANDO_REP", resourceCulture);
            }
        }
        
        internal static string msg_AFD_PROCESSANDO_SEM_ARQUIVOS {
            get {
                return ResourceManager.GetString("msg_AFD_PROCESSANDO_SEM_ARQUIVOS", resourceCulture);
            }
        }
        
        internal static string msg_AFD_PROCESSANDO_SEM_NSR {
            get {
                return ResourceManager.GetString("msg_AFD_PROCESSANDO_SEM_NSR", resourceCulture);
            }
        }
        
        internal static string msg_CHAVE_COMUNIC_INVALIDA {
            get {
                return ResourceManager.GetString("msg_CHAVE_COMUNIC_INVALIDA", resourceCulture);
            }
        }

        internal static string msg_REP_NAO_EH_BIO {
            get {
                return ResourceManager.GetString("msg_REP_NAO_EH_BIO", resourceCulture);
            }
        }
        
        internal static string msgABRINDO_CONEXAO {
            get {
                return ResourceManager.GetString("msgABRINDO_CONEXAO", resourceCulture);
            }
        }
        
        internal static string msgADMINISTRADOR_PRIVILEGIO {
            get {
                return ResourceManager.GetString("msgADMINISTRADOR_PRIVILEGIO", resourceCulture);
            }
        }
        
        internal static string msgAGUARDE_INICIALIZANDO_BIO {
            get {
                return ResourceManager.GetString("msgAGUARDE_INICIALIZANDO_BIO", resourceCulture);
            }
        }
        
        internal static string msgAJUSTE_BIO_ALTO {
            get {
                return ResourceManager.GetString("msgAJUSTE_BIO_ALTO", resourceCulture);
            }
        }
        
        internal static string msgAJUSTE_BIO_BAIXO {
            get {
                return ResourceManager.GetString("msgAJUSTE_BIO_BAIXO", resourceCulture);
            }
        }
        
        internal static string msgAJUSTE_BIO_MEDIO {
            get {
                return ResourceManager.GetString("msgAJUSTE_BIO_MEDIO", resourceCulture);
            }
        }
        
        internal static string msgAJUSTE_BIO_MUITO_ALTO {
            get {
                return ResourceManager.GetString("msgAJUSTE_BIO_MUITO_ALTO", resourceCulture);
            }
        }
        
        internal static string msgALTERACOES_PENDENTES_EMPREGADOS_ATUALIZAR_REPS {
            get {
                return ResourceManager.GetString("msgALTERACOES_PENDENTES_EMPREGADOS_ATUALIZAR_REPS", resourceCulture);
            }
        }
        
        internal static string msgALTERDAO_IP {
            get {
                return ResourceManager.GetString("msgALTERDAO_IP", resourceCulture);
            }
        }
        
        internal static string msgARQUIVO_DELETADO {
            get {
                return ResourceManager.GetString("msgARQUIVO_DELETADO", resourceCulture);
            }
        }
        
        internal static string msgARQUIVO_JA_EXISTE {
            get {
                return ResourceManager.GetString("msgARQUIVO_JA_EXISTE", resourceCulture);
            }
        }
        
        internal static string msgARQUIVO_NAO_ENCONTRADO {
            get {
                return ResourceManager.GetString("msgARQUIVO_NAO_ENCONTRADO", resourceCulture);
            }
        }
        
        internal static string msgARQUIVO_RB_NAO_ENCONTRADO {
            get {
                return ResourceManager.GetString("msgARQUIVO_RB_NAO_ENCONTRADO", resourceCulture);
            }
        }
        
        internal static string msgARQUIVO_RB_NAO_ENCONTRADO_SEM_NUM_SERIE {
            get {
                return ResourceManager.GetString("msgARQUIVO_RB_NAO_ENCONTRADO_SEM_NUM_SERIE", resourceCulture);
            }
        }
        
        internal static string msgAVISO_A_MATRICULA_JA_ESTA_SENDO_UTILIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_A_MATRICULA_JA_ESTA_SENDO_UTILIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_A_SENHA_BIO_DEVE_TER_6_DIGITOS {
            get {
                return ResourceManager.GetString("msgAVISO_A_SENHA_BIO_DEVE_TER_6_DIGITOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_A_SENHA_COMUNIC_DEVE_TER_6_DIGITOS {
            get {
                return ResourceManager.GetString("msgAVISO_A_SENHA_COMUNIC_DEVE_TER_6_DIGITOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_A_SENHA_DEVE_TER_ENTRE_CARACTERES {
            get {
                return ResourceManager.GetString("msgAVISO_A_SENHA_DEVE_TER_ENTRE_CARACTERES", resourceCulture);
            }
        }
        
        internal static string msgAVISO_A_SENHA_PENDRIVE_DEVE_TER_6_DIGITOS {
            get {
                return ResourceManager.GetString("msgAVISO_A_SENHA_PENDRIVE_DEVE_TER_6_DIGITOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_A_SENHA_RELOGIO_DEVE_TER_6_DIGITOS {
            get {
                return ResourceManager.GetString("msgAVISO_A_SENHA_RELOGIO_DEVE_TER_6_DIGITOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ALTERACAO_COLETA_AVANCADA {
            get {
                return ResourceManager.GetString("msgAVISO_ALTERACAO_COLETA_AVANCADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ALTERACAO_CONFIG {
            get {
                return ResourceManager.GetString("msgAVISO_ALTERACAO_CONFIG", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ALTERACAO_PORTA {
            get {
                return ResourceManager.GetString("msgAVISO_ALTERACAO_PORTA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ALTERACAO_UNIFICAR_COLETA_AFD {
            get {
                return ResourceManager.GetString("msgAVISO_ALTERACAO_UNIFICAR_COLETA_AFD", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ASSOCIACAO_GRUPO_USUARIO_PENDENTE {
            get {
                return ResourceManager.GetString("msgAVISO_ASSOCIACAO_GRUPO_USUARIO_PENDENTE", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ASSOCIACOES_ERRO {
            get {
                return ResourceManager.GetString("msgAVISO_ASSOCIACOES_ERRO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ASSOCIACOES_GRAVADAS_SUCESSO {
            get {
                return ResourceManager.GetString("msgAVISO_ASSOCIACOES_GRAVADAS_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ATUALIZACAO_REALIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_ATUALIZACAO_REALIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CADASTRAR_CARTAO_REP_PLUS {
            get {
                return ResourceManager.GetString("msgAVISO_CADASTRAR_CARTAO_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CADASTRAR_CARTAO_REP_TASK {
            get {
                return ResourceManager.GetString("msgAVISO_CADASTRAR_CARTAO_REP_TASK", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CADASTRAR_REP {
            get {
                return ResourceManager.GetString("msgAVISO_CADASTRAR_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CADASTRAR_REP_BIO {
            get {
                return ResourceManager.GetString("msgAVISO_CADASTRAR_REP_BIO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CADASTRAR_REP_PLUS {
            get {
                return ResourceManager.GetString("msgAVISO_CADASTRAR_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CADASTRAR_REP_TASK {
            get {
                return ResourceManager.GetString("msgAVISO_CADASTRAR_REP_TASK", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CAMINHO_ARQUIVO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_CAMINHO_ARQUIVO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CAMINHO_CERTIFICADO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_CAMINHO_CERTIFICADO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CAMINHO_DO_ARQUIVO_DEVE_SER_INFORMADO {
            get {
                return ResourceManager.GetString("msgAVISO_CAMINHO_DO_ARQUIVO_DEVE_SER_INFORMADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CAMPO_CONFIRMA_SENHA_DEVE_SER_INFORMADO {
            get {
                return ResourceManager.GetString("msgAVISO_CAMPO_CONFIRMA_SENHA_DEVE_SER_INFORMADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CAMPO_NOVA_SENHA_DEVE_SER_INFORMADO {
            get {
                return ResourceManager.GetString("msgAVISO_CAMPO_NOVA_SENHA_DEVE_SER_INFORMADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CAMPO_SENHA_DEVE_SER_INFORMADO {
            get {
                return ResourceManager.GetString("msgAVISO_CAMPO_SENHA_DEVE_SER_INFORMADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CARTAO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_CARTAO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CNPJ_JA_ESTA_SENDO_UTILIZADAO {
            get {
                return ResourceManager.GetString("msgAVISO_CNPJ_JA_ESTA_SENDO_UTILIZADAO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CONFIGURAR_MODELO {
            get {
                return ResourceManager.GetString("msgAVISO_CONFIGURAR_MODELO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CPF_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_CPF_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADAO {
            get {
                return ResourceManager.GetString("msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADAO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_DATA_INVALIDA {
            get {
                return ResourceManager.GetString("msgAVISO_DATA_INVALIDA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP {
            get {
                return ResourceManager.GetString("msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP_DESEJA_CONTINUAR {
            get {
                return ResourceManager.GetString("msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP_DESEJA_CONTINUAR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_DESCRICAO_JA_ESTA_SENDO_UTILIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_DESCRICAO_JA_ESTA_SENDO_UTILIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_DRIVER_ID_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_DRIVER_ID_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ENVIAR_CONFIGURACOES_CARTAO_REP_PLUS {
            get {
                return ResourceManager.GetString("msgAVISO_ENVIAR_CONFIGURACOES_CARTAO_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ENVIAR_CONFIGURACOES_CARTAO_REP_TASK {
            get {
                return ResourceManager.GetString("msgAVISO_ENVIAR_CONFIGURACOES_CARTAO_REP_TASK", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCEDEU_O_LIMITE_USUARIO {
            get {
                return ResourceManager.GetString("msgAVISO_EXCEDEU_O_LIMITE_USUARIO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP {
            get {
                return ResourceManager.GetString("msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP_PLUS {
            get {
                return ResourceManager.GetString("msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP_TASK {
            get {
                return ResourceManager.GetString("msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP_TASK", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUINDO_TEMPLATES {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUINDO_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_ARQUIVO {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_GRUPO_REP {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_GRUPO_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_MARCACOES {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_MARCACOES", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_REP {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_REP_AFD_EXCLUIDOS {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_REP_AFD_EXCLUIDOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_TODOS_USUARIOS {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_TODOS_USUARIOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_ULTIMO_ARQUIVO_DE_UM_REP {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_ULTIMO_ARQUIVO_DE_UM_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUIR_USUARIO {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUIR_USUARIO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EMPREGADOR_POSSUI_REP {
            get {
                return ResourceManager.GetString("msgAVISO_EMPREGADOR_POSSUI_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUR_EMPREGADOR {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUR_EMPREGADOR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUR_OPERADOR {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUR_OPERADOR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXCLUSAO_REALIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_EXCLUSAO_REALIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXISTE_REP_SEM_ARQUIVO_AFD_CADASTRADO {
            get {
                return ResourceManager.GetString("msgAVISO_EXISTE_REP_SEM_ARQUIVO_AFD_CADASTRADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_EXISTE_REP_SEM_ARQUIVO_CUSTOM_CADASTRADO {
            get {
                return ResourceManager.GetString("msgAVISO_EXISTE_REP_SEM_ARQUIVO_CUSTOM_CADASTRADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_FILTRO_SEM_RESULTADOS {
            get {
                return ResourceManager.GetString("msgAVISO_FILTRO_SEM_RESULTADOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO {
            get {
                return ResourceManager.GetString("msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_GRAVANDO_CARTAO_PROX_BARRAS_ZERADO {
            get {
                return ResourceManager.GetString("msgAVISO_GRAVANDO_CARTAO_PROX_BARRAS_ZERADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_GRAVANDO_TECLADO_ZERADO_PIS {
            get {
                return ResourceManager.GetString("msgAVISO_GRAVANDO_TECLADO_ZERADO_PIS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_HABILITA_DIGIT_CAM_ARQ {
            get {
                return ResourceManager.GetString("msgAVISO_HABILITA_DIGIT_CAM_ARQ", resourceCulture);
            }
        }
        
        internal static string msgAVISO_HORA_INVALIDA {
            get {
                return ResourceManager.GetString("msgAVISO_HORA_INVALIDA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_HORARIO_INICIO_MAIOR {
            get {
                return ResourceManager.GetString("msgAVISO_HORARIO_INICIO_MAIOR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_HORARIO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_HORARIO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_HORARIO_PREENCHIDOS {
            get {
                return ResourceManager.GetString("msgAVISO_HORARIO_PREENCHIDOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ID_PARA_BIOMETRIA_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_ID_PARA_BIOMETRIA_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ID_PARA_BIOMETRIA_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_ID_PARA_BIOMETRIA_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_IMPORTACAO_TEMPLATES_EXCEDEU_LIMITE {
            get {
                return ResourceManager.GetString("msgAVISO_IMPORTACAO_TEMPLATES_EXCEDEU_LIMITE", resourceCulture);
            }
        }
        
        internal static string msgAVISO_IMPORTACAO_TEMPLATES_NAO_FOI_POSSIVEL_CARREGAR {
            get {
                return ResourceManager.GetString("msgAVISO_IMPORTACAO_TEMPLATES_NAO_FOI_POSSIVEL_CARREGAR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_IMPORTACAO_TEMPLATES_PROCESSO_FINALIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_IMPORTACAO_TEMPLATES_PROCESSO_FINALIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_CAMINHO {
            get {
                return ResourceManager.GetString("msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_CAMINHO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_TEMPLATES {
            get {
                return ResourceManager.GetString("msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string msgAVISO_INCLUIR_EMPREGADO1 {
            get {
                return ResourceManager.GetString("msgAVISO_INCLUIR_EMPREGADO1", resourceCulture);
            }
        }
        
        internal static string msgAVISO_INCLUIR_GRUPO_REP {
            get {
                return ResourceManager.GetString("msgAVISO_INCLUIR_GRUPO_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_INCLUIR_REP {
            get {
                return ResourceManager.GetString("msgAVISO_INCLUIR_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_INCLUIR_REP_TASK {
            get {
                return ResourceManager.GetString("msgAVISO_INCLUIR_REP_TASK", resourceCulture);
            }
        }
        
        internal static string msgAVISO_INCLUSAO_REALIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_INCLUSAO_REALIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_INTERVALO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_INTERVALO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_IP_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_IP_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_LIMITE_USUARIO_EXCEDIDO {
            get {
                return ResourceManager.GetString("msgAVISO_LIMITE_USUARIO_EXCEDIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_MAQUINA_NAO_SERVIDOR {
            get {
                return ResourceManager.GetString("msgAVISO_MAQUINA_NAO_SERVIDOR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_NECESSARIO_SELECIONAR_ARQUIVO_EMPRESA {
            get {
                return ResourceManager.GetString("msgAVISO_NECESSARIO_SELECIONAR_ARQUIVO_EMPRESA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_NENHUM_DADO_ENCONTRADO {
            get {
                return ResourceManager.GetString("msgAVISO_NENHUM_DADO_ENCONTRADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_NENHUMA_MARCACAO {
            get {
                return ResourceManager.GetString("msgAVISO_NENHUMA_MARCACAO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_NOME_GRUPO_REP_JA_CADASTRADO {
            get {
                return ResourceManager.GetString("msgAVISO_NOME_GRUPO_REP_JA_CADASTRADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_NUMERO_EMPREGADO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_NUMERO_EMPREGADO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO {
            get {
                return ResourceManager.GetString("msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_LIMITE_DA_FORMULA_FOI_ATINGIDO {
            get {
                return ResourceManager.GetString("msgAVISO_O_LIMITE_DA_FORMULA_FOI_ATINGIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_NUMERO_DO_CARTAO_BARRAS_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_O_NUMERO_DO_CARTAO_BARRAS_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_NUMERO_DO_CARTAO_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_O_NUMERO_DO_CARTAO_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_NUMERO_DO_CARTAO_PROX_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_O_NUMERO_DO_CARTAO_PROX_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_NUMERO_DO_TECLADO_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_O_NUMERO_DO_TECLADO_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_O_REP_DEVE_ESTAR_INSERIDO {
            get {
                return ResourceManager.GetString("msgAVISO_O_REP_DEVE_ESTAR_INSERIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_DESCRICAO_GRUPO_REP {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_DESCRICAO_GRUPO_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_INFORMAR_CARTAO_PROX_BARRAS {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_INFORMAR_CARTAO_PROX_BARRAS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_MONTAR_UMA_MASCARA {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_MONTAR_UMA_MASCARA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_NOME_GRUPO_REP {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_NOME_GRUPO_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CNPJ {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CNPJ", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CPF {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CPF", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO_REP {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_LOCAL {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_LOCAL", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_OPERADOR {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_OPERADOR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_PIS {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_PIS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_PIS_CPF {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_PIS_CPF", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_RAZAO_SOCIAL {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_RAZAO_SOCIAL", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_BIO {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_BIO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_COMUNIC {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_COMUNIC", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_PENDRIVE {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_PENDRIVE", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_RELOGIO {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_RELOGIO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCH_CAMPO_USU {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCH_CAMPO_USU", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO_BARRAS {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO_BARRAS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_MATRICULA {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_MATRICULA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_DESCRICAO {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_DESCRICAO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_HORA {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_HORA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_ID_PARA_BIOMETRIA {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_ID_PARA_BIOMETRIA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OPERACAO_EFETUADA {
            get {
                return ResourceManager.GetString("msgAVISO_OPERACAO_EFETUADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_OPERADOR_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_OPERADOR_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES {
            get {
                return ResourceManager.GetString("msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES", resourceCulture);
            }
        }
        
        internal static string msgAVISO_PIS_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_PIS_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_PIS_JA_ESTA_SENDO_UTILIZADO {
            get {
                return ResourceManager.GetString("msgAVISO_PIS_JA_ESTA_SENDO_UTILIZADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_PORTA_INVALIDA {
            get {
                return ResourceManager.GetString("msgAVISO_PORTA_INVALIDA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_PORTA_JA_ESTA_SENDO_UTILIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_PORTA_JA_ESTA_SENDO_UTILIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_PRIMEIRA_ATUALIZACAO_REP_PLUS {
            get {
                return ResourceManager.GetString("msgAVISO_PRIMEIRA_ATUALIZACAO_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RAZAO_SOCIAL_JA_ESTA_SENDO_UTILIZADA {
            get {
                return ResourceManager.GetString("msgAVISO_RAZAO_SOCIAL_JA_ESTA_SENDO_UTILIZADA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECEBER_CONFIGURACOES_INNER_REP {
            get {
                return ResourceManager.GetString("msgAVISO_RECEBER_CONFIGURACOES_INNER_REP", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_1 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_1", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_2 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_2", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_3 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_3", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_4 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_4", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_5 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_5", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_6 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_6", resourceCulture);
            }
        }
        
        internal static string msgAVISO_RECUPERAR_MARCACOES_7 {
            get {
                return ResourceManager.GetString("msgAVISO_RECUPERAR_MARCACOES_7", resourceCulture);
            }
        }
        
        internal static string msgAVISO_REP_NAO_POSSUI_ARQ_CUSTOM {
            get {
                return ResourceManager.GetString("msgAVISO_REP_NAO_POSSUI_ARQ_CUSTOM", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SENHA_DEVE_TER_4_DIGITOS {
            get {
                return ResourceManager.GetString("msgAVISO_SENHA_DEVE_TER_4_DIGITOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SELECIONAR_NIVEL_SEGURANCA {
            get {
                return ResourceManager.GetString("msgAVISO_SELECIONAR_NIVEL_SEGURANCA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SENHA_INVALIDA {
            get {
                return ResourceManager.GetString("msgAVISO_SENHA_INVALIDA", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SENHAS_NAO_CONFEREM {
            get {
                return ResourceManager.GetString("msgAVISO_SENHAS_NAO_CONFEREM", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SERVICO_ALTERADO {
            get {
                return ResourceManager.GetString("msgAVISO_SERVICO_ALTERADO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SPLASH_AGUARDE_ATUALIZANDO_BANCO_DE_DADOS {
            get {
                return ResourceManager.GetString("msgAVISO_SPLASH_AGUARDE_ATUALIZANDO_BANCO_DE_DADOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_SPLASH_AGUARDE_CARREGANDO_BANCO_DE_DADOS {
            get {
                return ResourceManager.GetString("msgAVISO_SPLASH_AGUARDE_CARREGANDO_BANCO_DE_DADOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_TEMPLATES_EXCLUIDOS {
            get {
                return ResourceManager.GetString("msgAVISO_TEMPLATES_EXCLUIDOS", resourceCulture);
            }
        }
        
        internal static string msgAVISO_TEXTO_LIVRE_NAO_PODE_CONTER_OS_SEGUINTES_CARACTERES {
            get {
                return ResourceManager.GetString("msgAVISO_TEXTO_LIVRE_NAO_PODE_CONTER_OS_SEGUINTES_CARACTERES", resourceCulture);
            }
        }
        
        internal static string msgAVISO_TIPO_REGISTROS_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_TIPO_REGISTROS_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_VALOR_ZERO_INVALIDO {
            get {
                return ResourceManager.GetString("msgAVISO_VALOR_ZERO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgAVISO_VERIFICAR_HORARIO_ARQUIVO_AFD {
            get {
                return ResourceManager.GetString("msgAVISO_VERIFICAR_HORARIO_ARQUIVO_AFD", resourceCulture);
            }
        }
        
        internal static string msgAVISO_VERIFICAR_HORARIO_COLETA_PROG {
            get {
                return ResourceManager.GetString("msgAVISO_VERIFICAR_HORARIO_COLETA_PROG", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ZERAR_NSR {
            get {
                return ResourceManager.GetString("msgAVISO_ZERAR_NSR", resourceCulture);
            }
        }
        
        internal static string msgAVISO_ZERAR_NSR_TASK {
            get {
                return ResourceManager.GetString("msgAVISO_ZERAR_NSR_TASK", resourceCulture);
            }
        }
        
        internal static string msgBIO_BASE_CHEIA {
            get {
                return ResourceManager.GetString("msgBIO_BASE_CHEIA", resourceCulture);
            }
        }
        
        internal static string msgBKP_REALIZADO {
            get {
                return ResourceManager.GetString("msgBKP_REALIZADO", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_EMPREGADOR {
            get {
                return ResourceManager.GetString("msgCADASTRAR_EMPREGADOR", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_IP {
            get {
                return ResourceManager.GetString("msgCADASTRAR_IP", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_BIS {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_BIS", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPO {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPO", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPOxEMP {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPOxEMP", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_PESQUISA_EMPREGADO {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_PESQUISA_EMPREGADO", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_TRIS {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_TRIS", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_PELOS_MENOS_UM_GRUPO_REP {
            get {
                return ResourceManager.GetString("msgCADASTRAR_PELOS_MENOS_UM_GRUPO_REP", resourceCulture);
            }
        }
        
        internal static string msgCADASTRAR_USUARIO {
            get {
                return ResourceManager.GetString("msgCADASTRAR_USUARIO", resourceCulture);
            }
        }
        
        internal static string msgCAMINHO_ARQ_NAO_DEFINIDO {
            get {
                return ResourceManager.GetString("msgCAMINHO_ARQ_NAO_DEFINIDO", resourceCulture);
            }
        }
        
        internal static string msgCAMINHO_ARQUIVO_AFD_INVALIDO {
            get {
                return ResourceManager.GetString("msgCAMINHO_ARQUIVO_AFD_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgCAMINHO_ARQUIVO_CFG_INVALIDO {
            get {
                return ResourceManager.GetString("msgCAMINHO_ARQUIVO_CFG_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgCARACTER_INVALIDO_EMPREGADOR {
            get {
                return ResourceManager.GetString("msgCARACTER_INVALIDO_EMPREGADOR", resourceCulture);
            }
        }
        
        internal static string msgCARACTER_INVALIDO_NOME_EMPREGADO {
            get {
                return ResourceManager.GetString("msgCARACTER_INVALIDO_NOME_EMPREGADO", resourceCulture);
            }
        }
        
        internal static string msgCARACTER_INVALIDO_NOME_EXIBICAO_EMPREGADO {
            get {
                return ResourceManager.GetString("msgCARACTER_INVALIDO_NOME_EXIBICAO_EMPREGADO", resourceCulture);
            }
        }
        
        internal static string msgCARACTER_INVALIDO_RAZAO_SOCIAL {
            get {
                return ResourceManager.GetString("msgCARACTER_INVALIDO_RAZAO_SOCIAL", resourceCulture);
            }
        }
        
        internal static string msgCARREGANDO_DIGITAIS_BD {
            get {
                return ResourceManager.GetString("msgCARREGANDO_DIGITAIS_BD", resourceCulture);
            }
        }
        
        internal static string msgCARTAO {
            get {
                return ResourceManager.GetString("msgCARTAO", resourceCulture);
            }
        }
        
        internal static string msgCARTAO_DOIS_PONTO {
            get {
                return ResourceManager.GetString("msgCARTAO_DOIS_PONTO", resourceCulture);
            }
        }
        
        internal static string msgCEI_DEVE_SER_NUMERICO {
            get {
                return ResourceManager.GetString("msgCEI_DEVE_SER_NUMERICO", resourceCulture);
            }
        }
        
        internal static string msgCLICAR_BOTAO_RECUPERAR_1 {
            get {
                return ResourceManager.GetString("msgCLICAR_BOTAO_RECUPERAR_1", resourceCulture);
            }
        }
        
        internal static string msgCLICAR_BOTAO_RECUPERAR_2 {
            get {
                return ResourceManager.GetString("msgCLICAR_BOTAO_RECUPERAR_2", resourceCulture);
            }
        }
        
        internal static string msgCNPG {
            get {
                return ResourceManager.GetString("msgCNPG", resourceCulture);
            }
        }
        
        internal static string msgCNPJ_INVALIDO {
            get {
                return ResourceManager.GetString("msgCNPJ_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgCOD_ERRO {
            get {
                return ResourceManager.GetString("msgCOD_ERRO", resourceCulture);
            }
        }
        
        internal static string msgCOLETA_DESABILITADA_NENHUM_REP {
            get {
                return ResourceManager.GetString("msgCOLETA_DESABILITADA_NENHUM_REP", resourceCulture);
            }
        }
        
        internal static string msgCOLETA_DESABILITADA_NOVO_REP {
            get {
                return ResourceManager.GetString("msgCOLETA_DESABILITADA_NOVO_REP", resourceCulture);
            }
        }
        
        internal static string msgCOLETA_NAO_SELECIONADA {
            get {
                return ResourceManager.GetString("msgCOLETA_NAO_SELECIONADA", resourceCulture);
            }
        }
        
        internal static string msgCOLETA_SEM_REP_CADASTRADO {
            get {
                return ResourceManager.GetString("msgCOLETA_SEM_REP_CADASTRADO", resourceCulture);
            }
        }

        internal static string msgCOLETAR_TODAS_MARCACOES {
            get {
                return ResourceManager.GetString("msgCOLETAR_TODAS_MARCACOES", resourceCulture);
            }
        }
        
        internal static string msgCOMUNIC_FALHA {
            get {
                return ResourceManager.GetString("msgCOMUNIC_FALHA", resourceCulture);
            }
        }
        
        internal static string msgCOMUNIC_OK {
            get {
                return ResourceManager.GetString("msgCOMUNIC_OK", resourceCulture);
            }
        }
        
        internal static string msgCONFIG_DB_CONN_ERROR {
            get {
                return ResourceManager.GetString("msgCONFIG_DB_CONN_ERROR", resourceCulture);
            }
        }
        
        internal static string msgCONFIG_DB_CONN_SUCCESS {
            get {
                return ResourceManager.GetString("msgCONFIG_DB_CONN_SUCCESS", resourceCulture);
            }
        }
        
        internal static string msgCONFIG_REDE_ENVIADA_COM_SUCESSO {
            get {
                return ResourceManager.GetString("msgCONFIG_REDE_ENVIADA_COM_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgCONFIGURAR_MASCARA_DE_CARTAO {
            get {
                return ResourceManager.GetString("msgCONFIGURAR_MASCARA_DE_CARTAO", resourceCulture);
            }
        }
        
        internal static string msgCONFIRMACAO_ENVIAR_CONFIGURACOES_SELECIONADAS {
            get {
                return ResourceManager.GetString("msgCONFIRMACAO_ENVIAR_CONFIGURACOES_SELECIONADAS", resourceCulture);
            }
        }
        
        internal static string msgCONFIRMACAO_GRAVAR_CONFIGURACOES_SELECIONADAS {
            get {
                return ResourceManager.GetString("msgCONFIRMACAO_GRAVAR_CONFIGURACOES_SELECIONADAS", resourceCulture);
            }
        }
        
        internal static string msgCONFIRMACAO_VERSAO_EQUIPAMENTO_TASK {
            get {
                return ResourceManager.GetString("msgCONFIRMACAO_VERSAO_EQUIPAMENTO_TASK", resourceCulture);
            }
        }
        
        internal static string msgCONFIRMACAO_VERSAO_EQUIPAMENTO_BRIMENO {
            get {
                return ResourceManager.GetString("msgCONFIRMACAO_VERSAO_EQUIPAMENTO_BRIMENO", resourceCulture);
            }
        }
        
        internal static string msgCONFORME_LISTA {
            get {
                return ResourceManager.GetString("msgCONFORME_LISTA", resourceCulture);
            }
        }
        
        internal static string msgCONSULTA_PRIVILEGIO {
            get {
                return ResourceManager.GetString("msgCONSULTA_PRIVILEGIO", resourceCulture);
            }
        }
        
        internal static string msgCPF {
            get {
                return ResourceManager.GetString("msgCPF", resourceCulture);
            }
        }
        
        internal static string msgCPF_INVALIDO {
            get {
                return ResourceManager.GetString("msgCPF_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgDESEJA_ENCERRAR {
            get {
                return ResourceManager.GetString("msgDESEJA_ENCERRAR", resourceCulture);
            }
        }
        
        internal static string msgDESEJA_EXCLUIR_DIGITAIS {
            get {
                return ResourceManager.GetString("msgDESEJA_EXCLUIR_DIGITAIS", resourceCulture);
            }
        }
        
        internal static string msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG {
            get {
                return ResourceManager.GetString("msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG", resourceCulture);
            }
        }
        
        internal static string msgDICA_1 {
            get {
                return ResourceManager.GetString("msgDICA_1", resourceCulture);
            }
        }
        
        internal static string msgDICA_2 {
            get {
                return ResourceManager.GetString("msgDICA_2", resourceCulture);
            }
        }
        
        internal static string msgDICA_3 {
            get {
                return ResourceManager.GetString("msgDICA_3", resourceCulture);
            }
        }
        
        internal static string msgDICA_4 {
            get {
                return ResourceManager.GetString("msgDICA_4", resourceCulture);
            }
        }
        
        internal static string msgDICA_5 {
            get {
                return ResourceManager.GetString("msgDICA_5", resourceCulture);
            }
        }
        
        internal static string msgDICA_6 {
            get {
                return ResourceManager.GetString("msgDICA_6", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_ASSOCIADAS_COM_SUCESSO_GRAVAR {
            get {
                return ResourceManager.GetString("msgDIGITAIS_ASSOCIADAS_COM_SUCESSO_GRAVAR", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_ASSOCIADAS_COM_SUCESSO_INCLUIR {
            get {
                return ResourceManager.GetString("msgDIGITAIS_ASSOCIADAS_COM_SUCESSO_INCLUIR", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_ATUALIZ_SUCESSO {
            get {
                return ResourceManager.GetString("msgDIGITAIS_ATUALIZ_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_ENV_SUCESSO {
            get {
                return ResourceManager.GetString("msgDIGITAIS_ENV_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_EXC_SUCESSO {
            get {
                return ResourceManager.GetString("msgDIGITAIS_EXC_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_EXCLUIDAS_COM_SUCESSO {
            get {
                return ResourceManager.GetString("msgDIGITAIS_EXCLUIDAS_COM_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_INVALIDA {
            get {
                return ResourceManager.GetString("msgDIGITAIS_INVALIDA", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_JA_CAD {
            get {
                return ResourceManager.GetString("msgDIGITAIS_JA_CAD", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_NAO_RECEBIDAS {
            get {
                return ResourceManager.GetString("msgDIGITAIS_NAO_RECEBIDAS", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_NAO_RECEBIDAS_REP_PLUS {
            get {
                return ResourceManager.GetString("msgDIGITAIS_NAO_RECEBIDAS_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgDIGITAIS_REC_SUCESSO {
            get {
                return ResourceManager.GetString("msgDIGITAIS_REC_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgDIGITAL_CAPTURADA_RUIM_TENTE_NOVAMENTE {
            get {
                return ResourceManager.GetString("msgDIGITAL_CAPTURADA_RUIM_TENTE_NOVAMENTE", resourceCulture);
            }
        }
        
        internal static string msgDIGITE_O_TEXTO_A_SER_INSERIDO_NO_ARQUIVO {
            get {
                return ResourceManager.GetString("msgDIGITE_O_TEXTO_A_SER_INSERIDO_NO_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msgEMPREGADOR_NAO_POSSUI_REP_BIO {
            get {
                return ResourceManager.GetString("msgEMPREGADOR_NAO_POSSUI_REP_BIO", resourceCulture);
            }
        }
        
        internal static string msgEMPREGADOR_NAO_TEM_REP {
            get {
                return ResourceManager.GetString("msgEMPREGADOR_NAO_TEM_REP", resourceCulture);
            }
        }
        
        internal static string msgEMPREGADOS_ACIMA_LIMITE {
            get {
                return ResourceManager.GetString("msgEMPREGADOS_ACIMA_LIMITE", resourceCulture);
            }
        }
        
        internal static string msgENDERECO_IP {
            get {
                return ResourceManager.GetString("msgENDERECO_IP", resourceCulture);
            }
        }
        
        internal static string msgENVIAR_ALTERACOES_REP_PLUS {
            get {
                return ResourceManager.GetString("msgENVIAR_ALTERACOES_REP_PLUS", resourceCulture);
            }
        }
        
        internal static string msgEQUIPAMENTO_BIO_NAO_COMPATIVEL {
            get {
                return ResourceManager.GetString("msgEQUIPAMENTO_BIO_NAO_COMPATIVEL", resourceCulture);
            }
        }
        
        internal static string msgEQUIPAMENTO_BLOQUEADO {
            get {
                return ResourceManager.GetString("msgEQUIPAMENTO_BLOQUEADO", resourceCulture);
            }
        }
        
        internal static string msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR {
            get {
                return ResourceManager.GetString("msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR", resourceCulture);
            }
        }
        
        internal static string msgEQUIPAMENTO_NAO_BIOMETRICO {
            get {
                return ResourceManager.GetString("msgEQUIPAMENTO_NAO_BIOMETRICO", resourceCulture);
            }
        }
        
        internal static string msgEQUIPAMENTO_NAO_IDENTIFICADO {
            get {
                return ResourceManager.GetString("msgEQUIPAMENTO_NAO_IDENTIFICADO", resourceCulture);
            }
        }
        
        internal static string msgERRO_AO_REALIZAR_BKP {
            get {
                return ResourceManager.GetString("msgERRO_AO_REALIZAR_BKP", resourceCulture);
            }
        }
        
        internal static string msgERRO_CARREGAR_ARQUIVO_CFG {
            get {
                return ResourceManager.GetString("msgERRO_CARREGAR_ARQUIVO_CFG", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_INTERROMPIDA {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_INTERROMPIDA", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_INTERROMPIDA_REP {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_INTERROMPIDA_REP", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_NAO_AVALIADA {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_NAO_AVALIADA", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_NAO_AVALIADA_REP {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_NAO_AVALIADA_REP", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_REJEITADA {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_REJEITADA", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_REJEITADA_REP {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_REJEITADA_REP", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_TIMEOUT {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string msgERRO_CONEXAO_TIMEOUT_REP {
            get {
                return ResourceManager.GetString("msgERRO_CONEXAO_TIMEOUT_REP", resourceCulture);
            }
        }
        
        internal static string msgERRO_PING {
            get {
                return ResourceManager.GetString("msgERRO_PING", resourceCulture);
            }
        }
        
        internal static string msgERRO_VALIDA_DNS {
            get {
                return ResourceManager.GetString("msgERRO_VALIDA_DNS", resourceCulture);
            }
        }
        
        internal static string msgERRO_VALIDA_GATEWAY {
            get {
                return ResourceManager.GetString("msgERRO_VALIDA_GATEWAY", resourceCulture);
            }
        }
        
        internal static string msgERRO_VALIDA_IPSERVIDOR {
            get {
                return ResourceManager.GetString("msgERRO_VALIDA_IPSERVIDOR", resourceCulture);
            }
        }
        
        internal static string msgERRO_VALIDA_MASCARAREDE {
            get {
                return ResourceManager.GetString("msgERRO_VALIDA_MASCARAREDE", resourceCulture);
            }
        }
        
        internal static string msgERRO_VALIDA_VALORES_CONEXAO_REP {
            get {
                return ResourceManager.GetString("msgERRO_VALIDA_VALORES_CONEXAO_REP", resourceCulture);
            }
        }
        
        internal static string msgErroConfGerais {
            get {
                return ResourceManager.GetString("msgErroConfGerais", resourceCulture);
            }
        }
        
        internal static string msgEXCLUSAO_TEMPLATE_FINALIZADO {
            get {
                return ResourceManager.GetString("msgEXCLUSAO_TEMPLATE_FINALIZADO", resourceCulture);
            }
        }
        
        internal static string msgEXTENSAO_TPC {
            get {
                return ResourceManager.GetString("msgEXTENSAO_TPC", resourceCulture);
            }
        }
        
        internal static string msgEXTENSAO_TXT {
            get {
                return ResourceManager.GetString("msgEXTENSAO_TXT", resourceCulture);
            }
        }
        
        internal static string msgFALHA_AMOSTRAS_DIFERENTES {
            get {
                return ResourceManager.GetString("msgFALHA_AMOSTRAS_DIFERENTES", resourceCulture);
            }
        }
        
        internal static string msgFALHA_AO_CAPTURAR_A_DIGITAL {
            get {
                return ResourceManager.GetString("msgFALHA_AO_CAPTURAR_A_DIGITAL", resourceCulture);
            }
        }
        
        internal static string msgFALHA_AO_INICIAR_HAMSTER {
            get {
                return ResourceManager.GetString("msgFALHA_AO_INICIAR_HAMSTER", resourceCulture);
            }
        }
        
        internal static string msgFALHA_COMUNICACAO {
            get {
                return ResourceManager.GetString("msgFALHA_COMUNICACAO", resourceCulture);
            }
        }
        
        internal static string msgFALHA_COMUNICACAO_CONFIG_GERAIS {
            get {
                return ResourceManager.GetString("msgFALHA_COMUNICACAO_CONFIG_GERAIS", resourceCulture);
            }
        }
        
        internal static string msgFALHA_COMUNICACAO_EMPREGADOR {
            get {
                return ResourceManager.GetString("msgFALHA_COMUNICACAO_EMPREGADOR", resourceCulture);
            }
        }
        
        internal static string msgFALHA_COMUNICACAO_EMPREGADOS {
            get {
                return ResourceManager.GetString("msgFALHA_COMUNICACAO_EMPREGADOS", resourceCulture);
            }
        }
        
        internal static string msgFALHA_COMUNICACAO_TEXTO {
            get {
                return ResourceManager.GetString("msgFALHA_COMUNICACAO_TEXTO", resourceCulture);
            }
        }
        
        internal static string msgFALHA_EXPORTAR_PDF_RELATORIO {
            get {
                return ResourceManager.GetString("msgFALHA_EXPORTAR_PDF_RELATORIO", resourceCulture);
            }
        }
        
        internal static string msgFILTRO_TPC {
            get {
                return ResourceManager.GetString("msgFILTRO_TPC", resourceCulture);
            }
        }
        
        internal static string msgFILTRO_TXT {
            get {
                return ResourceManager.GetString("msgFILTRO_TXT", resourceCulture);
            }
        }
        
        internal static string msgGERANDO_DADOS_RB1 {
            get {
                return ResourceManager.GetString("msgGERANDO_DADOS_RB1", resourceCulture);
            }
        }
        
        internal static string msgGRID_ALTERAR {
            get {
                return ResourceManager.GetString("msgGRID_ALTERAR", resourceCulture);
            }
        }
        
        internal static string msgGRID_EXCLUIR {
            get {
                return ResourceManager.GetString("msgGRID_EXCLUIR", resourceCulture);
            }
        }
        
        internal static string msgHabRedeRemotaeGrupos {
            get {
                return ResourceManager.GetString("msgHabRedeRemotaeGrupos", resourceCulture);
            }
        }
        
        internal static string msgHabRedeRemotaeGruposTask {
            get {
                return ResourceManager.GetString("msgHabRedeRemotaeGruposTask", resourceCulture);
            }
        }
        
        internal static string msgHOST_NAO_VALIDO {
            get {
                return ResourceManager.GetString("msgHOST_NAO_VALIDO", resourceCulture);
            }
        }
        
        internal static string msgID_PARA_BIOMETRIA {
            get {
                return ResourceManager.GetString("msgID_PARA_BIOMETRIA", resourceCulture);
            }
        }
        
        internal static string msgID_PARA_BIOMETRIA_DOIS_PONTO {
            get {
                return ResourceManager.GetString("msgID_PARA_BIOMETRIA_DOIS_PONTO", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO", resourceCulture);
            }
        }

        internal static string msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO_ARQUIVO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO_ARQUIVO", resourceCulture);
            }
        }

        internal static string msgIMPORTA_EMPREGADOS_CPF_REPETIDO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_CPF_REPETIDO", resourceCulture);
            }
        }

        internal static string msgIMPORTA_EMPREGADOS_CPF_REPETIDO_ARQUIVO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_CPF_REPETIDO_ARQUIVO", resourceCulture);
            }
        }

        internal static string msgIMPORTA_EMPREGADOS_ERRO_ARQUIVO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_ERRO_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_ERRO_EM_CAMPO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_ERRO_EM_CAMPO", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_ERRO_EXCECAO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_ERRO_EXCECAO", resourceCulture);
            }
        }

        internal static string msgIMPORTA_EMPREGADOS_ESPECIFICAR_ARQUIVO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_ESPECIFICAR_ARQUIVO", resourceCulture);
            }
        }

        internal static string msgIMPORTA_EMPREGADOS_LIMITE_EMPREGADOS {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_LIMITE_EMPREGADOS", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_NENHUM {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_NENHUM", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_PIS_REPETIDO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_PIS_REPETIDO", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_PIS_REPETIDO_ARQUIVO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_PIS_REPETIDO_ARQUIVO", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_TECLADO_REPETIDO {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_TECLADO_REPETIDO", resourceCulture);
            }
        }
        
        internal static string msgIMPORTA_EMPREGADOS_TOTAL {
            get {
                return ResourceManager.GetString("msgIMPORTA_EMPREGADOS_TOTAL", resourceCulture);
            }
        }
        
        internal static string msgIMPORTANDO_DADOS_RB1 {
            get {
                return ResourceManager.GetString("msgIMPORTANDO_DADOS_RB1", resourceCulture);
            }
        }
        
        internal static string msgINFORMAR_CAMINHO_ARQ {
            get {
                return ResourceManager.GetString("msgINFORMAR_CAMINHO_ARQ", resourceCulture);
            }
        }
        
        internal static string msgINFORMAR_FORMATO_ARQ {
            get {
                return ResourceManager.GetString("msgINFORMAR_FORMATO_ARQ", resourceCulture);
            }
        }
        
        internal static string msgINFORME_CARTAO {
            get {
                return ResourceManager.GetString("msgINFORME_CARTAO", resourceCulture);
            }
        }
        
        internal static string msgINFORME_FILTRO {
            get {
                return ResourceManager.GetString("msgINFORME_FILTRO", resourceCulture);
            }
        }
        
        internal static string msgINFORME_NSR_INICIAL_NUVEM {
            get {
                return ResourceManager.GetString("msgINFORME_NSR_INICIAL_NUVEM", resourceCulture);
            }
        }
        
        internal static string msgINFORME_IP {
            get {
                return ResourceManager.GetString("msgINFORME_IP", resourceCulture);
            }
        }
        
        internal static string msgINFORME_NUMERO_EMPREGADO {
            get {
                return ResourceManager.GetString("msgINFORME_NUMERO_EMPREGADO", resourceCulture);
            }
        }
        
        internal static string msgINFORME_QTDE_DIGITOS_MATRICULA {
            get {
                return ResourceManager.GetString("msgINFORME_QTDE_DIGITOS_MATRICULA", resourceCulture);
            }
        }
        
        internal static string msgINFORME_QTDE_DIGITOS_NOME {
            get {
                return ResourceManager.GetString("msgINFORME_QTDE_DIGITOS_NOME", resourceCulture);
            }
        }
        
        internal static string msgINFORME_QTDE_DIGITOS_NUMERO_SEQUENCIAL {
            get {
                return ResourceManager.GetString("msgINFORME_QTDE_DIGITOS_NUMERO_SEQUENCIAL", resourceCulture);
            }
        }
        
        internal static string msgINFORME_QTDE_DIGITOS_PIS {
            get {
                return ResourceManager.GetString("msgINFORME_QTDE_DIGITOS_PIS", resourceCulture);
            }
        }
        
        internal static string msgINFORME_QTDE_DIGITOS_T1000 {
            get {
                return ResourceManager.GetString("msgINFORME_QTDE_DIGITOS_T1000", resourceCulture);
            }
        }
        
        internal static string msgINFORME_REP {
            get {
                return ResourceManager.GetString("msgINFORME_REP", resourceCulture);
            }
        }
        
        internal static string msgINICIARSERVICO {
            get {
                return ResourceManager.GetString("msgINICIARSERVICO", resourceCulture);
            }
        }
        
        internal static string msgIP_NAO_VALIDO {
            get {
                return ResourceManager.GetString("msgIP_NAO_VALIDO", resourceCulture);
            }
        }
        
        internal static string msgLEITOR_USB_CAMA {
            get {
                return ResourceManager.GetString("msgLEITOR_USB_CAMA", resourceCulture);
            }
        }
        
        internal static string msgLEITOR_USB_LM {
            get {
                return ResourceManager.GetString("msgLEITOR_USB_LM", resourceCulture);
            }
        }
        
        internal static string msgLIMITE_USUARIOS_ENVIO_BIO {
            get {
                return ResourceManager.GetString("msgLIMITE_USUARIOS_ENVIO_BIO", resourceCulture);
            }
        }
        
        internal static string msgLOGIN_FAILED {
            get {
                return ResourceManager.GetString("msgLOGIN_FAILED", resourceCulture);
            }
        }
        
        internal static string msgMIGRA_ABORT {
            get {
                return ResourceManager.GetString("msgMIGRA_ABORT", resourceCulture);
            }
        }
        
        internal static string msgMIGRA_INICIO {
            get {
                return ResourceManager.GetString("msgMIGRA_INICIO", resourceCulture);
            }
        }
        
        internal static string msgMIGRA_QTD_REGISTROS {
            get {
                return ResourceManager.GetString("msgMIGRA_QTD_REGISTROS", resourceCulture);
            }
        }
        
        internal static string msgMIGRA_SUCESSO {
            get {
                return ResourceManager.GetString("msgMIGRA_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgMODELO_BARRA {
            get {
                return ResourceManager.GetString("msgMODELO_BARRA", resourceCulture);
            }
        }
        
        internal static string msgMODELO_BIO {
            get {
                return ResourceManager.GetString("msgMODELO_BIO", resourceCulture);
            }
        }
        
        internal static string msgMODELO_BIO_NAO_IDENTIFICADO_L1 {
            get {
                return ResourceManager.GetString("msgMODELO_BIO_NAO_IDENTIFICADO_L1", resourceCulture);
            }
        }
        
        internal static string msgMODELO_BIO_NAO_IDENTIFICADO_L2 {
            get {
                return ResourceManager.GetString("msgMODELO_BIO_NAO_IDENTIFICADO_L2", resourceCulture);
            }
        }
        
        internal static string msgMODELO_MAGNETICO {
            get {
                return ResourceManager.GetString("msgMODELO_MAGNETICO", resourceCulture);
            }
        }
        
        internal static string msgMODELO_PROX {
            get {
                return ResourceManager.GetString("msgMODELO_PROX", resourceCulture);
            }
        }
        
        internal static string msgNAO {
            get {
                return ResourceManager.GetString("msgNAO", resourceCulture);
            }
        }
        
        internal static string msgNAO_HA_USUARIOS_NA_GRID {
            get {
                return ResourceManager.GetString("msgNAO_HA_USUARIOS_NA_GRID", resourceCulture);
            }
        }
        
        internal static string msgNAO_HA_USUARIOS_NA_GRID_DB {
            get {
                return ResourceManager.GetString("msgNAO_HA_USUARIOS_NA_GRID_DB", resourceCulture);
            }
        }
        
        internal static string msgNAO_HA_USUARIOS_NA_GRID_DB_PARA_EXCLUIR {
            get {
                return ResourceManager.GetString("msgNAO_HA_USUARIOS_NA_GRID_DB_PARA_EXCLUIR", resourceCulture);
            }
        }
        
        internal static string msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID {
            get {
                return ResourceManager.GetString("msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID", resourceCulture);
            }
        }
        
        internal static string msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB {
            get {
                return ResourceManager.GetString("msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB", resourceCulture);
            }
        }
        
        internal static string msgNAO_TEM_PRIVILEGIO_COMUNICACAO {
            get {
                return ResourceManager.GetString("msgNAO_TEM_PRIVILEGIO_COMUNICACAO", resourceCulture);
            }
        }
        
        internal static string msgNAO_TEM_PRIVILEGIO_EDITAR {
            get {
                return ResourceManager.GetString("msgNAO_TEM_PRIVILEGIO_EDITAR", resourceCulture);
            }
        }
        
        internal static string msgNAO_TEM_PRIVILEGIO_EXCLUIR {
            get {
                return ResourceManager.GetString("msgNAO_TEM_PRIVILEGIO_EXCLUIR", resourceCulture);
            }
        }
        
        internal static string msgNAO_TEM_PRIVILEGIO_INCLUIR {
            get {
                return ResourceManager.GetString("msgNAO_TEM_PRIVILEGIO_INCLUIR", resourceCulture);
            }
        }
        
        internal static string msgNAO_TEM_PRIVILEGIO_ITEM_MENU {
            get {
                return ResourceManager.GetString("msgNAO_TEM_PRIVILEGIO_ITEM_MENU", resourceCulture);
            }
        }
        
        internal static string msgNENHUM {
            get {
                return ResourceManager.GetString("msgNENHUM", resourceCulture);
            }
        }
        
        internal static string msgNENHUM_USUARIO_BIO_CADASTRADOS {
            get {
                return ResourceManager.GetString("msgNENHUM_USUARIO_BIO_CADASTRADOS", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TPC {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TPC", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TPC_BIS {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TPC_BIS", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TPC_BIS_2 {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TPC_BIS_2", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TPC_BIS_3 {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TPC_BIS_3", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TXT {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TXT", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TXT_BIS {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TXT_BIS", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TXT_BIS_2 {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TXT_BIS_2", resourceCulture);
            }
        }
        
        internal static string msgNOME_ARQUIVO_BILHETES_TXT_BIS_3 {
            get {
                return ResourceManager.GetString("msgNOME_ARQUIVO_BILHETES_TXT_BIS_3", resourceCulture);
            }
        }
        
        internal static string msgNOME_COMPUTADOR_NAO_VALIDO {
            get {
                return ResourceManager.GetString("msgNOME_COMPUTADOR_NAO_VALIDO", resourceCulture);
            }
        }
        
        internal static string msgOBRIGATORIO_PREENCHER_NOME_MAQUINA {
            get {
                return ResourceManager.GetString("msgOBRIGATORIO_PREENCHER_NOME_MAQUINA", resourceCulture);
            }
        }
        
        internal static string msgOPERACAO_CONCLUIDA {
            get {
                return ResourceManager.GetString("msgOPERACAO_CONCLUIDA", resourceCulture);
            }
        }
        
        internal static string msgOPERADOR_PRIVILEGIO {
            get {
                return ResourceManager.GetString("msgOPERADOR_PRIVILEGIO", resourceCulture);
            }
        }
        
        internal static string msgPARARSERVICO {
            get {
                return ResourceManager.GetString("msgPARARSERVICO", resourceCulture);
            }
        }
        
        internal static string msgPIS_INVALIDO {
            get {
                return ResourceManager.GetString("msgPIS_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgPROCESSO_FINALIZADO {
            get {
                return ResourceManager.GetString("msgPROCESSO_FINALIZADO", resourceCulture);
            }
        }
        
        internal static string msgPROCESSO_FINALIZADO_COM_SUCESSO {
            get {
                return ResourceManager.GetString("msgPROCESSO_FINALIZADO_COM_SUCESSO", resourceCulture);
            }
        }
        
        internal static string msgPROPOR_IP {
            get {
                return ResourceManager.GetString("msgPROPOR_IP", resourceCulture);
            }
        }
        
        internal static string msgQualidadeDigitaHamster_Boa {
            get {
                return ResourceManager.GetString("msgQualidadeDigitaHamster_Boa", resourceCulture);
            }
        }
        
        internal static string msgQualidadeDigitaHamster_Fraca {
            get {
                return ResourceManager.GetString("msgQualidadeDigitaHamster_Fraca", resourceCulture);
            }
        }
        
        internal static string msgQualidadeDigitaHamster_Normal {
            get {
                return ResourceManager.GetString("msgQualidadeDigitaHamster_Normal", resourceCulture);
            }
        }
        
        internal static string msgQualidadeDigitaHamster_Otima {
            get {
                return ResourceManager.GetString("msgQualidadeDigitaHamster_Otima", resourceCulture);
            }
        }
        
        internal static string msgQualidadeDigitaHamster_Ruim {
            get {
                return ResourceManager.GetString("msgQualidadeDigitaHamster_Ruim", resourceCulture);
            }
        }

        internal static string msgRECEBER_CONFIGURACOES_SERVICO {
            get {
                return ResourceManager.GetString("msgRECEBER_CONFIGURACOES_SERVICO", resourceCulture);
            }
        }
        
        internal static string msgRECEBER_EMPREGADOS_GRAVAR_BD_ALGUNS_MINUTOS {
            get {
                return ResourceManager.GetString("msgRECEBER_EMPREGADOS_GRAVAR_BD_ALGUNS_MINUTOS", resourceCulture);
            }
        }
        
        internal static string msgRECUP_MARCACOES {
            get {
                return ResourceManager.GetString("msgRECUP_MARCACOES", resourceCulture);
            }
        }
        
        internal static string msgREP_EM_USO {
            get {
                return ResourceManager.GetString("msgREP_EM_USO", resourceCulture);
            }
        }
        
        internal static string msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES {
            get {
                return ResourceManager.GetString("msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES", resourceCulture);
            }
        }
        
        internal static string msgREP_IDENTIFICADO {
            get {
                return ResourceManager.GetString("msgREP_IDENTIFICADO", resourceCulture);
            }
        }
        
        internal static string msgREP_NAO_POSSUI_AFD_CADASTRADO {
            get {
                return ResourceManager.GetString("msgREP_NAO_POSSUI_AFD_CADASTRADO", resourceCulture);
            }
        }
        
        internal static string msgREP_NAO_POSSUI_ARQUIVO_CFG {
            get {
                return ResourceManager.GetString("msgREP_NAO_POSSUI_ARQUIVO_CFG", resourceCulture);
            }
        }
        
        internal static string msgREP_SEM_ARQUIVO_AFD_ASSOCIADO {
            get {
                return ResourceManager.GetString("msgREP_SEM_ARQUIVO_AFD_ASSOCIADO", resourceCulture);
            }
        }
        
        internal static string msgREP_SEM_ARQUIVO_AFD_ASSOCIADO_DETALHE {
            get {
                return ResourceManager.GetString("msgREP_SEM_ARQUIVO_AFD_ASSOCIADO_DETALHE", resourceCulture);
            }
        }
        
        internal static string msgRES_OP_ATUALIZAR_DIGITAIS {
            get {
                return ResourceManager.GetString("msgRES_OP_ATUALIZAR_DIGITAIS", resourceCulture);
            }
        }
        
        internal static string msgRES_OP_ENVIAR_DIGITAIS {
            get {
                return ResourceManager.GetString("msgRES_OP_ENVIAR_DIGITAIS", resourceCulture);
            }
        }
        
        internal static string msgRES_OP_EXCLUIR_DIGITAIS {
            get {
                return ResourceManager.GetString("msgRES_OP_EXCLUIR_DIGITAIS", resourceCulture);
            }
        }
        
        internal static string msgRES_OP_RECEBER_DIGITAIS {
            get {
                return ResourceManager.GetString("msgRES_OP_RECEBER_DIGITAIS", resourceCulture);
            }
        }
        
        internal static string msgRESPOSTA_DE {
            get {
                return ResourceManager.GetString("msgRESPOSTA_DE", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR {
            get {
                return ResourceManager.GetString("msgSELECIONAR", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_EMPRESA_PARA_ESTE_TIPO_EXPORTACAO {
            get {
                return ResourceManager.GetString("msgSELECIONAR_EMPRESA_PARA_ESTE_TIPO_EXPORTACAO", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_EMPRESA_PARA_ESTE_TIPO_IMPORTACAO {
            get {
                return ResourceManager.GetString("msgSELECIONAR_EMPRESA_PARA_ESTE_TIPO_IMPORTACAO", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_PELOS_MENOS_UM_EMPREGADO {
            get {
                return ResourceManager.GetString("msgSELECIONAR_PELOS_MENOS_UM_EMPREGADO", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_REP {
            get {
                return ResourceManager.GetString("msgSELECIONAR_REP", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_REP_PARA_ESTE_TIPO_EXPORTACAO {
            get {
                return ResourceManager.GetString("msgSELECIONAR_REP_PARA_ESTE_TIPO_EXPORTACAO", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_REP_PARA_ESTE_TIPO_IMPORTACAO_EMPREGADOS {
            get {
                return ResourceManager.GetString("msgSELECIONAR_REP_PARA_ESTE_TIPO_IMPORTACAO_EMPREGADOS", resourceCulture);
            }
        }
        
        internal static string msgSELECIONAR_TIPO_IMPORTACAO {
            get {
                return ResourceManager.GetString("msgSELECIONAR_TIPO_IMPORTACAO", resourceCulture);
            }
        }
        
        internal static string msgSELECIONE_ARQUIVO_RB1 {
            get {
                return ResourceManager.GetString("msgSELECIONE_ARQUIVO_RB1", resourceCulture);
            }
        }
        
        internal static string msgSELECIONE_DIRETORIO_EXPORTACAO_RB1 {
            get {
                return ResourceManager.GetString("msgSELECIONE_DIRETORIO_EXPORTACAO_RB1", resourceCulture);
            }
        }
        
        internal static string msgSELECIONE_FORMATO_CARTAO_BARRAS {
            get {
                return ResourceManager.GetString("msgSELECIONE_FORMATO_CARTAO_BARRAS", resourceCulture);
            }
        }
        
        internal static string msgSELECIONE_FORMATO_CARTAO_PROX {
            get {
                return ResourceManager.GetString("msgSELECIONE_FORMATO_CARTAO_PROX", resourceCulture);
            }
        }

        internal static string msgSELECIONE_OS_DIGITOS_QUE_SERAO_EXIBIDOS_NO_ARQUIVO_DE_MARCACOES {
            get {
                return ResourceManager.GetString("msgSELECIONE_OS_DIGITOS_QUE_SERAO_EXIBIDOS_NO_ARQUIVO_DE_MARCACOES", resourceCulture);
            }
        }
        
        internal static string msgSELECIONE_TIPO_MARCACAO {
            get {
                return ResourceManager.GetString("msgSELECIONE_TIPO_MARCACAO", resourceCulture);
            }
        }
        
        internal static string msgSELECIONE_TIPO_TERMINAL {
            get {
                return ResourceManager.GetString("msgSELECIONE_TIPO_TERMINAL", resourceCulture);
            }
        }
        
        internal static string msgSEM_PERMISSAO_COLETA {
            get {
                return ResourceManager.GetString("msgSEM_PERMISSAO_COLETA", resourceCulture);
            }
        }
        
        internal static string msgSEM_PERMISSAO_OPERACAO {
            get {
                return ResourceManager.GetString("msgSEM_PERMISSAO_OPERACAO", resourceCulture);
            }
        }
        
        internal static string msgSERVER_NOT_FOUND {
            get {
                return ResourceManager.GetString("msgSERVER_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string msgSERVICO_INDISPONIVEL {
            get {
                return ResourceManager.GetString("msgSERVICO_INDISPONIVEL", resourceCulture);
            }
        }
        
        internal static string msgSIM {
            get {
                return ResourceManager.GetString("msgSIM", resourceCulture);
            }
        }
        
        internal static string msgSN_ALTERACAO_CONFIG_ERRO {
            get {
                return ResourceManager.GetString("msgSN_ALTERACAO_CONFIG_ERRO", resourceCulture);
            }
        }
        
        internal static string msgSN_ALTERACAO_CONFIG_REALIZADA {
            get {
                return ResourceManager.GetString("msgSN_ALTERACAO_CONFIG_REALIZADA", resourceCulture);
            }
        }
        
        internal static string msgSOMENTE_UMA_INSTANCIA {
            get {
                return ResourceManager.GetString("msgSOMENTE_UMA_INSTANCIA", resourceCulture);
            }
        }
        
        internal static string msgSOMENTE_UMA_INSTANCIA_TASK {
            get {
                return ResourceManager.GetString("msgSOMENTE_UMA_INSTANCIA_TASK", resourceCulture);
            }
        }
        
        internal static string msgSTATUS_ATUALIZACAO_EXCLUSAO {
            get {
                return ResourceManager.GetString("msgSTATUS_ATUALIZACAO_EXCLUSAO", resourceCulture);
            }
        }
        
        internal static string msgSTATUS_ATUALIZACAO_PENDENTE {
            get {
                return ResourceManager.GetString("msgSTATUS_ATUALIZACAO_PENDENTE", resourceCulture);
            }
        }
        
        internal static string msgT1000_AVISO_CONFIGURAR {
            get {
                return ResourceManager.GetString("msgT1000_AVISO_CONFIGURAR", resourceCulture);
            }
        }
        
        internal static string msgT1000_ENCONTRADO {
            get {
                return ResourceManager.GetString("msgT1000_ENCONTRADO", resourceCulture);
            }
        }
        
        internal static string msgT1000_NAO_ENCONTRADO {
            get {
                return ResourceManager.GetString("msgT1000_NAO_ENCONTRADO", resourceCulture);
            }
        }
        
        internal static string msgT1000BARRA {
            get {
                return ResourceManager.GetString("msgT1000BARRA", resourceCulture);
            }
        }
        
        internal static string msgT1000BIO {
            get {
                return ResourceManager.GetString("msgT1000BIO", resourceCulture);
            }
        }
        
        internal static string msgT1000PROX {
            get {
                return ResourceManager.GetString("msgT1000PROX", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_ALTERACOES_EMPREGADOS {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_ALTERACOES_EMPREGADOS", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_BIOMETRIA {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_BIOMETRIA", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_COLETA {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_COLETA", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_COLETA_AFD {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_COLETA_AFD", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_CONFIG {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_CONFIG", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_FUSO_HORARIO {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_FUSO_HORARIO", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_HORARIO_VERAO {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_HORARIO_VERAO", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_RELOGIO {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_RELOGIO", resourceCulture);
            }
        }
        
        internal static string msgTiPO_COMUNIC_REP_CLIENT {
            get {
                return ResourceManager.GetString("msgTiPO_COMUNIC_REP_CLIENT", resourceCulture);
            }
        }
        
        internal static string msgTIT_RESULTADO_COLETA {
            get {
                return ResourceManager.GetString("msgTIT_RESULTADO_COLETA", resourceCulture);
            }
        }
        
        internal static string msgTODOS_CARTOES {
            get {
                return ResourceManager.GetString("msgTODOS_CARTOES", resourceCulture);
            }
        }
        
        internal static string msgTODOS_NUMEROS_USUARIOS {
            get {
                return ResourceManager.GetString("msgTODOS_NUMEROS_USUARIOS", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES_CARIMBO_INVALIDO {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES_CARIMBO_INVALIDO", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES_DUPLICADAS {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES_DUPLICADAS", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES_INVALIDAS {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES_INVALIDAS", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES_PROCESSADAS {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES_PROCESSADAS", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES_RECEBIDAS {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES_RECEBIDAS", resourceCulture);
            }
        }
        
        internal static string msgTOT_MARCACOES_RECUPERADAS {
            get {
                return ResourceManager.GetString("msgTOT_MARCACOES_RECUPERADAS", resourceCulture);
            }
        }
        
        internal static string msgUSUARIO_LOGADO {
            get {
                return ResourceManager.GetString("msgUSUARIO_LOGADO", resourceCulture);
            }
        }
        
        internal static string msgVALIDA_CAMPOS_CONFIG_SQL {
            get {
                return ResourceManager.GetString("msgVALIDA_CAMPOS_CONFIG_SQL", resourceCulture);
            }
        }
        
        internal static string msgVALOR {
            get {
                return ResourceManager.GetString("msgVALOR", resourceCulture);
            }
        }
        
        internal static string msgVazia {
            get {
                return ResourceManager.GetString("msgVazia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ok_azul {
            get {
                object obj = ResourceManager.GetObject("ok_azul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ok_branco {
            get {
                object obj = ResourceManager.GetObject("ok_branco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ok_preto {
            get {
                object obj = ResourceManager.GetObject("ok_preto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_alarmes {
            get {
                object obj = ResourceManager.GetObject("preto_alarmes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_atualizar_relogio {
            get {
                object obj = ResourceManager.GetObject("preto_atualizar_relogio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_inner_ponto_barras {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_inner_ponto_barras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_inner_ponto_bio {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_inner_ponto_bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_inner_ponto_biobarras {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_inner_ponto_biobarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_inner_ponto_bioprox {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_inner_ponto_bioprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_inner_ponto_proxx {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_inner_ponto_proxx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_repbarras {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_repbarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_repbio {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_repbio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_repbiobarras {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_repbiobarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_repbioprox {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_repbioprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_repprox {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_repprox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_coletar_dados {
            get {
                object obj = ResourceManager.GetObject("preto_coletar_dados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_controle_acesso {
            get {
                object obj = ResourceManager.GetObject("preto_controle_acesso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_empregador {
            get {
                object obj = ResourceManager.GetObject("preto_empregador", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_empregados {
            get {
                object obj = ResourceManager.GetObject("preto_empregados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_enviar_configuracao {
            get {
                object obj = ResourceManager.GetObject("preto_enviar_configuracao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_horario_verao {
            get {
                object obj = ResourceManager.GetObject("preto_horario_verao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_horarios_acesso {
            get {
                object obj = ResourceManager.GetObject("preto_horarios_acesso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_logo_top {
            get {
                object obj = ResourceManager.GetObject("preto_logo_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_logo_top1 {
            get {
                object obj = ResourceManager.GetObject("preto_logo_top1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Selecionado {
            get {
                object obj = ResourceManager.GetObject("Selecionado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap telagerinnerimppendente {
            get {
                object obj = ResourceManager.GetObject("telagerinnerimppendente", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap teste {
            get {
                object obj = ResourceManager.GetObject("teste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Consulta um(a) Bitmap localizado(a) semelhante a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap teste1 {
            get {
                object obj = ResourceManager.GetObject("teste1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_produtos {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_produtos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_reps {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_reps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_t1000bio {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_t1000bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_t1000cs {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_t1000cs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_bemvindo_t1000prox {
            get {
                object obj = ResourceManager.GetObject("azul_bemvindo_t1000prox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_t1000 {
            get {
                object obj = ResourceManager.GetObject("azul_t1000", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_t1000_bio {
            get {
                object obj = ResourceManager.GetObject("azul_t1000_bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_t1000bio {
            get {
                object obj = ResourceManager.GetObject("azul_t1000bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap azul_t1000prox {
            get {
                object obj = ResourceManager.GetObject("azul_t1000prox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_produtos {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_produtos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_reps {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_reps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_t1000bio {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_t1000bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_t1000cs {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_t1000cs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_bemvindo_t1000prox {
            get {
                object obj = ResourceManager.GetObject("branco_bemvindo_t1000prox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_t1000 {
            get {
                object obj = ResourceManager.GetObject("branco_t1000", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_t1000_bio {
            get {
                object obj = ResourceManager.GetObject("branco_t1000_bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_t1000bio {
            get {
                object obj = ResourceManager.GetObject("branco_t1000bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap branco_t1000prox {
            get {
                object obj = ResourceManager.GetObject("branco_t1000prox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap identificacao_do_ip1 {
            get {
                object obj = ResourceManager.GetObject("identificacao_do_ip1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap identificacao_do_ip2 {
            get {
                object obj = ResourceManager.GetObject("identificacao_do_ip2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO {
            get {
                return ResourceManager.GetString("msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_produtos {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_produtos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_reps {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_reps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_t1000 {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_t1000", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_t1000bio {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_t1000bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_bemvindo_t1000prox {
            get {
                object obj = ResourceManager.GetObject("preto_bemvindo_t1000prox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_t1000 {
            get {
                object obj = ResourceManager.GetObject("preto_t1000", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_t1000_bio {
            get {
                object obj = ResourceManager.GetObject("preto_t1000_bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_t1000_bio1 {
            get {
                object obj = ResourceManager.GetObject("preto_t1000_bio1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_t1000bio {
            get {
                object obj = ResourceManager.GetObject("preto_t1000bio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preto_t1000prox {
            get {
                object obj = ResourceManager.GetObject("preto_t1000prox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sejabemvindo {
            get {
                object obj = ResourceManager.GetObject("sejabemvindo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
