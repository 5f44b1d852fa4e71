/*
 * Enrols fingerprints for one employee through an NBioAPI biometric reader and hands the resulting
 * template list back to the caller. The caller uses ShowDialog(empregado, evento), which loads
 * stored templates when the employee has none, sets the buttons and then runs the modal loop. Load
 * opens the SDK and fills the device list. Capturar1 and then Capturar2 each take two samples of
 * one finger, check that they match, merge them into one ANSI template and write it as hex into
 * template2030. Associar appends template2030 to the returned list, Apagar deletes the stored
 * templates, and closing the form removes the preview bitmaps written to the working directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using NITGEN.SDK.NBioBSP;
using System.IO;
using Empregado = BrimeNo.GerenciadorRep.Bi.Entidade.Empregado;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmCadastroHamster : Form
    {
        #region[Escopo]

        /// <summary>
        /// Copied from the employee in ShowDialog and shown in the labels by Inicializar, so they
        /// must be set before the form loads.
        /// </summary>
        private string _nomeEmpregado = string.Empty;
        private string _cartaoEmpregado = string.Empty;
        /// <summary>
        /// Employee being edited. Its Templates list is the stored state: PreencherCampos checks
        /// its count, Apagar deletes it, and Cancel returns it.
        /// </summary>
        private Empregado _empregadoEnt = new Empregado();
        /// <summary>
        /// List that ShowDialog returns. It starts as a copy of the employee's templates, Associar
        /// appends to it, and Apagar or a step-2 mismatch replaces it with an empty list.
        /// </summary>
        private List<TemplatesBio> _lstTemplateEnt = new List<TemplatesBio>();
        /// <summary>
        /// Message object passed to every frmMensagem dialog; SetarMensagem rebuilds it just before
        /// each dialog is shown.
        /// </summary>
        private Mensagem _mensagem;
        private Image imagePic1;
        private Image imagePic2;
        private int qualidadeImagem;

        TemplatesBio template3030 = new TemplatesBio();
        /// <summary>
        /// Single template built over both steps: Capturar1 fills TipoTemplate, Template1 and
        /// Senha, Capturar2 fills Template2, and Associar adds this same instance to the list.
        /// </summary>
        TemplatesBio template2030 = new TemplatesBio();

        Bitmap testeBitmap;
        /// <summary>
        /// Default sizes that each successful image export overwrites before GrayBMP uses them.
        /// </summary>
        int picHeight = 248;
        int picWidth = 294;

        /// <summary>
        /// Created in InicializarNitgen during Load; the capture handlers call it directly and
        /// depend on that setup having run.
        /// </summary>
        NBioAPI m_NBioAPI;
        short m_OpenedDeviceID;
        NBioAPI.Type.HFIR m_hNewFIR;
        /// <summary>
        /// Filled by EnumerateDevice. comboDevice lists these entries after its first fixed item,
        /// so device i appears at combo index i + 1.
        /// </summary>
        NBioAPI.Type.DEVICE_INFO_EX[] m_DeviceInfoEx;
        /// <summary>
        /// Wraps m_NBioAPI and converts captured FIR handles into preview images and ANSI template
        /// data.
        /// </summary>
        NBioAPI.Export m_Export;
        #endregion

        #region [Construtor]
        public frmCadastroHamster()
        {
            InitializeComponent();
        }

        #endregion

        #region [Métodos]

        /// <summary>
        /// Decides which success message Associar shows: Alterar and Inserir each have their own
        /// text, and any other value leaves it empty.
        /// </summary>
        private TipoBotao _evento;

        /// <summary>
        /// Fills the fields before the modal loop starts, because the Load handler reads the
        /// employee name and card. It returns the template list as it stands when the form closes.
        /// </summary>
        public List<TemplatesBio> ShowDialog(Empregado empregadoEnt, TipoBotao evento)
        {
            _evento = evento;
            _nomeEmpregado = empregadoEnt.Nome;
            _cartaoEmpregado = empregadoEnt.Cartao.ToString();
            _empregadoEnt = empregadoEnt;

            TemplateBio templateBio = new TemplateBio();
            // Templates are fetched from storage only when the employee arrives with none, so
            // templates already held by the caller are kept.
            if (_empregadoEnt.Templates.Count == 0)
                _empregadoEnt.Templates = templateBio.PesquisarTemplatesPorEmpregado(_empregadoEnt);

            // Must run after the templates are known, since the button states depend on their
            // count.
            PreencherCampos();

            // A new list with the same elements, so adding template2030 later does not change
            // _empregadoEnt.Templates, which Cancel hands back untouched.
            _lstTemplateEnt = new List<TemplatesBio>(_empregadoEnt.Templates);

            // Blocks until Close is called. Load fires inside this call, which runs Inicializar
            // and the device setup.
            base.ShowDialog();
            return _lstTemplateEnt;
        }

        /// <summary>
        /// Sets one of two states. With stored templates only Apagar works; without them Capturar1
        /// starts a new enrolment. The else branch leaves btnCapturar2 as it is, so a failed
        /// capture in step 2 keeps Capturar2 available and also re-enables Capturar1.
        /// </summary>
        private void PreencherCampos()
        {
            if (_empregadoEnt.Templates.Count > 0)
            {
                picDig1Amostra1.Visible = true;
                picDig2Amostra1.Visible = true;
                btnCapturar1.Enabled = false;
                btnCapturar2.Enabled = false;
                btnGravarTemplates.Enabled = false;
                btnApagar.Enabled = true;
            }
            else
            {
                picDig1Amostra1.Visible = false;
                picDig2Amostra1.Visible = false;
                btnCapturar1.Enabled = true;
                btnGravarTemplates.Enabled = false;
                btnApagar.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the reader and shows the employee data. If the reader cannot be set up, it shows a
        /// warning and closes the form, returning the employee's existing templates.
        /// </summary>
        private void Inicializar()
        {
            try
            {
                if (!InicializarNitgen())
                {
                    string statusMSG = Resources.msgFALHA_AO_INICIAR_HAMSTER;
                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(Text, statusMSG, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    _lstTemplateEnt = _empregadoEnt.Templates;
                    _mensagem = null;
                    Close();
                }
                lblCartaoVal.Text = _cartaoEmpregado;
                lblEmpregadoVal.Text = _nomeEmpregado;
                _mensagem = new Mensagem();

            }
            catch (AppBrimenoException ex)
            {

                // Known application errors go through the "Politica Erro Tratado" policy and are
                // never rethrown. The detail line combines the inner exception's Data["mensagem"]
                // entry with the exception message.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string statusMSG = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, detalheErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // HandleException returns true when the "Politica Ui" policy asks for a rethrow;
                // the bare throw keeps the original stack trace.
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }
                string statusMSG = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, detalheErro);
                frmMsg.ShowDialog(_mensagem, this);

            }
        }

        /// <summary>
        /// Inicializa os componentes do Hamster
        /// </summary>
        private bool InicializarNitgen()
        {
            // Returns false when no reader is found or any exception occurs; otherwise the API,
            // the exporter and the device list are ready for capture.
            try
            {
                //Inicializa variaveis
                m_NBioAPI = new NBioAPI();
                m_Export = new NBioAPI.Export(m_NBioAPI);
                m_OpenedDeviceID = 0;
                m_hNewFIR = null;

                NBioAPI.Type.VERSION nVersion = new NBioAPI.Type.VERSION();
                m_NBioAPI.GetVersion(out nVersion);

                // Appends the SDK version to the window title, padding Minor to four digits (Major
                // 5, Minor 12 gives "(BSP Version : v5.0012)"). Every later message uses Text as
                // its title, so the version appears there too.
                Text += string.Format("(BSP Version : v{0}.{1:D4})", nVersion.Major, nVersion.Minor);

                uint nDeviceCount;
                short[] DeviceID;
                // Returns the device count and one DEVICE_INFO_EX per device in m_DeviceInfoEx.
                m_NBioAPI.EnumerateDevice(out nDeviceCount, out DeviceID, out m_DeviceInfoEx);

                //Coloca leitor USB na lista de opcoes.
                comboDevice.Items.Add("LeitorUSB");

                // Each reader is listed as its name plus a two-digit instance, for example
                // instance 3 gives "(ID:03)".
                for (int i = 0; i < nDeviceCount; i++)
                    comboDevice.Items.Add(m_DeviceInfoEx[i].Name + " (ID:" + m_DeviceInfoEx[i].Instance.ToString("D2") + ")");

                //Algum leitor biometrico esta conectado?
                if (nDeviceCount < 1)
                    return false;

                // Selects the fixed "LeitorUSB" entry, which is always added first.
                comboDevice.SelectedIndex = 0;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh Mensagem each time, so no title, status or detail carries over from the
        /// previous dialog.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem = new Mensagem();
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #endregion

        #region [Eventos]

        /// <summary>
        /// Device setup and labels come first, then the saved layout is applied by
        /// Interface.RecuperarLayout.
        /// </summary>
        private void frmExportarMarcacao_Load(object sender, EventArgs e)
        {
            Inicializar();
            Interface.RecuperarLayout(this);
        }

        /// <summary>
        /// Returns the employee's current templates, dropping anything captured in this session.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _lstTemplateEnt = _empregadoEnt.Templates;
            _mensagem = null;
            Close();
        }

        /// <summary>
        /// Step 1 for the first finger: two captures, previews, a match check, a merged template,
        /// an ANSI export and hex encoding into template2030.Template1. Any failure shows a message
        /// and returns with template2030 left as it was.
        /// </summary>
        private void btnCapturar1_Click(object sender, EventArgs e)
        {
            IntPtr _hAPI = (IntPtr)0;
            bool isMatched = false;
            uint ret = 0;

            byte[] bmpSample = null;
            byte[] bmpSample2 = null;

            Bitmap bitmap = null;
            Bitmap bitmap2 = null;

            NBioAPI.Export.EXPORT_DATA expData;
            NBioAPI.Export.EXPORT_AUDIT_DATA expAudit = new NBioAPI.Export.EXPORT_AUDIT_DATA();
            NBioAPI.Type.HFIR hCapturedFIR, hCapturedFIR2, hInitFIR;
            NBioAPI.Type.HFIR hNewFIR = new NBioAPI.Type.HFIR();
            NBioAPI.Type.HFIR hNewFIR2 = new NBioAPI.Type.HFIR();

            #region [DIGITAL 1]

            // Closing and reopening device 0xFF on each click starts the capture from a freshly
            // opened device, whatever state a previous click left behind.
            m_NBioAPI.CloseDevice((short)0xFF);
            m_NBioAPI.OpenDevice((short)0xFF);

            NBioAPI.Type.WINDOW_OPTION windowOption = new NBioAPI.Type.WINDOW_OPTION();
            // Hides the SDK's own capture window; the previews are shown in this form's
            // PictureBoxes instead.
            windowOption.WindowStyle = (uint)NBioAPI.Type.WINDOW_STYLE.INVISIBLE;     // No window
            // hCapturedFIR is used for matching and building the template, while hNewFIR receives
            // the data that NBioBSPToImage turns into the preview.
            ret = m_NBioAPI.Capture(NBioAPI.Type.FIR_PURPOSE.VERIFY, out hCapturedFIR, 30000, hNewFIR, windowOption);
            
            // On a failed capture PreencherCampos restores the button state from the stored
            // templates before returning.
            if (ret != NBioAPI.Error.NONE)
            {
                frmMensagem frmMsg = new frmMensagem();
                string statusMSG = Resources.msgFALHA_AO_CAPTURAR_A_DIGITAL;
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, null);
                frmMsg.ShowDialog(_mensagem, this);
                PreencherCampos();
                return;
                
            }

            // A failed image export only skips the preview; the enrolment continues.
            ret = m_Export.NBioBSPToImage(hNewFIR, out expAudit);
            if (ret == NBioAPI.Error.NONE)
            {
                
                // Uses the first image of the first audit record as 8-bit gray pixels in row
                // order, with the size reported by the export.
                bmpSample = expAudit.AuditData[0].Image[0].Data;
                picHeight = (int)expAudit.ImageHeight;
                picWidth = (int)expAudit.ImageWidth;
                bitmap = GrayBMP(bmpSample, picWidth, picHeight);
                // The file goes to the current working directory, and the PictureBox loads it by
                // path; this box has WaitOnLoad set, so the load finishes before the handler moves
                // on.
                bitmap.Save(@"bmpSample1.bmp");
                picBoxPasso1Amostra1.ImageLocation = "bmpSample1.bmp";
            }

            #endregion

            #region [DIGITAL 2]

            // The second sample reuses the device that is still open and the same hidden-window
            // option.
            ret = m_NBioAPI.Capture(NBioAPI.Type.FIR_PURPOSE.VERIFY, out hCapturedFIR2, 30000, hNewFIR2, windowOption);
            if (ret != NBioAPI.Error.NONE)
            {
                frmMensagem frmMsg = new frmMensagem();
                string statusMSG = Resources.msgFALHA_AO_CAPTURAR_A_DIGITAL;
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, null);
                frmMsg.ShowDialog(_mensagem, this);
                PreencherCampos();
                return;
                
            }

            ret = m_Export.NBioBSPToImage(hNewFIR2, out expAudit);
            if (ret == NBioAPI.Error.NONE)
            {
                
                bmpSample2 = expAudit.AuditData[0].Image[0].Data;
                picHeight = (int)expAudit.ImageHeight;
                picWidth = (int)expAudit.ImageWidth;
                bitmap2 = GrayBMP(bmpSample2, picWidth, picHeight);
                bitmap2.Save(@"bmpSample2.bmp");
                picBoxPasso1Amostra2.ImageLocation = "bmpSample2.bmp";
            }


            #endregion

            #region [VERIFY MATCH]
            
            // The two samples must match, otherwise the step is abandoned before any template is
            // built.
            ret = m_NBioAPI.VerifyMatch(hCapturedFIR, hCapturedFIR2, out isMatched, null);

            if (!isMatched)
            {
                frmMensagem frmMsg = new frmMensagem();
                string statusMSG = Resources.msgFALHA_AMOSTRAS_DIFERENTES;
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, null);
                frmMsg.ShowDialog(_mensagem, this);
                PreencherCampos();
                return;
                
            }
            
            #endregion

            // Merges both captures into one enrolment FIR; the device is closed once capture is
            // finished.
            ret = m_NBioAPI.CreateTemplate(hCapturedFIR, hCapturedFIR2, out hInitFIR, null);

            m_NBioAPI.CloseDevice((short)0xFF);

            // Converts the merged FIR to ANSI minutiae data; if that fails a plain MessageBox is
            // shown and Template1 stays unchanged.
            ret = m_Export.NBioBSPToFDx(hInitFIR, out expData, NBioAPI.Type.MINCONV_DATA_TYPE.ANSI);

            if (ret != NBioAPI.Error.NONE)
            {
                MessageBox.Show("Failed to export data.");
                
                return;
            }

            StringBuilder sb = new StringBuilder();
            // Hex encoding: each byte becomes two lowercase digits (0x0A gives "0a", 255 gives
            // "ff"), so N bytes give 2N characters.
            foreach (byte sin in expData.FingerData[0].Template[0].Data)
                sb.Append(sin.ToString("x").PadLeft(2, '0'));


            //Template da Digital 1 (celular-tablet/desktop)
            template2030.TipoTemplate = (int)TipoLeitor.Real;
            template2030.Template1 = sb.ToString();
            template2030.Senha = "<TEMPLATE_PASSWORD_HEX>";

            // Moves the form on to step 2 and marks the first finger as done.
            btnCapturar1.Enabled = false;
            btnCapturar2.Enabled = true;
            picDig1Amostra1.Visible = true;
        }

        /// <summary>
        /// Same sequence as step 1 for the second finger, with the result going into
        /// template2030.Template2. Only a successful export enables Associar and Apagar.
        /// </summary>
        private void btnCapturar2_Click(object sender, EventArgs e)
        {
            bool isMatched = false;
            uint ret = 0;

            byte[] bmpSample = null;
            byte[] bmpSample2 = null;

            Bitmap bitmap = null;
            Bitmap bitmap2 = null;

            NBioAPI.Export.EXPORT_DATA expData;
            NBioAPI.Export.EXPORT_AUDIT_DATA expAudit = new NBioAPI.Export.EXPORT_AUDIT_DATA();
            NBioAPI.Type.HFIR hCapturedFIR, hCapturedFIR2, hInitFIR;
            NBioAPI.Type.HFIR hNewFIR = new NBioAPI.Type.HFIR();
            NBioAPI.Type.HFIR hNewFIR2 = new NBioAPI.Type.HFIR();

            #region [DIGITAL 1]

            m_NBioAPI.CloseDevice((short)0xFF);
            m_NBioAPI.OpenDevice((short)0xFF);

            NBioAPI.Type.WINDOW_OPTION windowOption = new NBioAPI.Type.WINDOW_OPTION();
            windowOption.WindowStyle = (uint)NBioAPI.Type.WINDOW_STYLE.INVISIBLE;     // No window

            ret = m_NBioAPI.Capture(NBioAPI.Type.FIR_PURPOSE.VERIFY, out hCapturedFIR, 30000, hNewFIR, windowOption);
            
            if (ret != NBioAPI.Error.NONE)
            {
                frmMensagem frmMsg = new frmMensagem();
                string statusMSG = Resources.msgFALHA_AO_CAPTURAR_A_DIGITAL;
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, null);
                frmMsg.ShowDialog(_mensagem, this);
                PreencherCampos();
                return;
                
            }

            ret = m_Export.NBioBSPToImage(hNewFIR, out expAudit);
            if (ret == NBioAPI.Error.NONE)
            {
                
                bmpSample = expAudit.AuditData[0].Image[0].Data;
                picHeight = (int)expAudit.ImageHeight;
                picWidth = (int)expAudit.ImageWidth;
                bitmap = GrayBMP(bmpSample, picWidth, picHeight);
                // Step 2 writes bmpSample3.bmp and bmpSample4.bmp, so its previews do not
                // overwrite step 1's files.
                bitmap.Save(@"bmpSample3.bmp");
                picBoxPasso2Amostra1.ImageLocation = "bmpSample3.bmp";
            }

            #endregion

            #region [DIGITAL 2]

            ret = m_NBioAPI.Capture(NBioAPI.Type.FIR_PURPOSE.VERIFY, out hCapturedFIR2, 30000, hNewFIR2, windowOption);
            if (ret != NBioAPI.Error.NONE)
            {
                frmMensagem frmMsg = new frmMensagem();
                string statusMSG = Resources.msgFALHA_AO_CAPTURAR_A_DIGITAL;
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, null);
                frmMsg.ShowDialog(_mensagem, this);
                PreencherCampos();
                return;
                
            }

            ret = m_Export.NBioBSPToImage(hNewFIR2, out expAudit);
            if (ret == NBioAPI.Error.NONE)
            {
                
                bmpSample2 = expAudit.AuditData[0].Image[0].Data;
                picHeight = (int)expAudit.ImageHeight;
                picWidth = (int)expAudit.ImageWidth;
                bitmap2 = GrayBMP(bmpSample2, picWidth, picHeight);
                bitmap2.Save(@"bmpSample4.bmp");
                picBoxPasso2Amostra2.ImageLocation = "bmpSample4.bmp";
            }

            #endregion

            #region [VERIFY MATCH]
            
            ret = m_NBioAPI.VerifyMatch(hCapturedFIR, hCapturedFIR2, out isMatched, null);
            if (!isMatched)
            {
                frmMensagem frmMsg = new frmMensagem();
                string statusMSG = Resources.msgFALHA_AMOSTRAS_DIFERENTES;
                SetarMensagem(Text, statusMSG, TipoMensagem.Erro, null);
                frmMsg.ShowDialog(_mensagem, this);

                // On a mismatch the returned list is emptied and Capturar2 is disabled. With no
                // stored templates PreencherCampos then re-enables Capturar1, so the enrolment
                // restarts from the first finger.
                _lstTemplateEnt = new List<TemplatesBio>();

                btnCapturar2.Enabled = false;
                PreencherCampos();
                return;               
            }
            
            #endregion

            ret = m_NBioAPI.CreateTemplate(hCapturedFIR, hCapturedFIR2, out hInitFIR, null);

            m_NBioAPI.CloseDevice((short)0xFF);

            ret = m_Export.NBioBSPToFDx(hInitFIR, out expData, NBioAPI.Type.MINCONV_DATA_TYPE.ANSI);

            // The final buttons unlock only when Template2 was actually written.
            if (ret == NBioAPI.Error.NONE)
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte sin in expData.FingerData[0].Template[0].Data)
                    sb.Append(sin.ToString("x").PadLeft(2, '0'));

                //Template da Digital 2 (celular-tablet/desktop)
                template2030.Template2 = sb.ToString();

                btnCapturar2.Enabled = false;
                btnGravarTemplates.Enabled = true;
                btnApagar.Enabled = true;
                picDig2Amostra1.Visible = true;
            }
            else
                MessageBox.Show("Failed to export data.");
        }

        /// <summary>
        /// Appends template2030 to the returned list and closes the form; nothing is written to
        /// storage here, and the caller receives the list from ShowDialog.
        /// </summary>
        private void btnGravarTemplates_Click(object sender, EventArgs e)
        {
            _lstTemplateEnt.Add(template2030);

            frmMensagem frmMsg = new frmMensagem();
            string statusMSG = string.Empty;

            // Chooses the success text from the mode passed to ShowDialog.
            if (_evento == TipoBotao.Alterar)
                statusMSG = Resources.msgDIGITAIS_ASSOCIADAS_COM_SUCESSO_GRAVAR;
            else if (_evento == TipoBotao.Inserir)
                statusMSG = Resources.msgDIGITAIS_ASSOCIADAS_COM_SUCESSO_INCLUIR;

            SetarMensagem(Text, statusMSG, TipoMensagem.Concluido, null);
            frmMsg.ShowDialog(_mensagem, this);
            Close();
        }

        /// <summary>
        /// Asks for confirmation, deletes the stored templates, clears both lists and closes the
        /// form, so the caller receives an empty list.
        /// </summary>
        private void btnApagar_Click(object sender, EventArgs e)
        {
            frmMensagem frmMsg = new frmMensagem();
            string statusMSG = Resources.msgDESEJA_EXCLUIR_DIGITAIS;
            SetarMensagem(Text, statusMSG, TipoMensagem.Confirmacao, null);
            DialogResult result = frmMsg.ShowDialog(_mensagem, this);

            if (result.Equals(DialogResult.Yes))
            {
                TemplateBio templateBio = new TemplateBio();

                // Apagar can be enabled after a fresh step 2 with nothing stored; in that case
                // only the in-memory lists are cleared.
                if (_empregadoEnt.Templates.Count > 0)
                {
                    templateBio.ExcluirTemplates(_empregadoEnt.Templates);
                }

                _lstTemplateEnt = new List<TemplatesBio>();
                _empregadoEnt.Templates = new List<TemplatesBio>();

                PreencherCampos();

                frmMsg = new frmMensagem();
                statusMSG = Resources.msgDIGITAIS_EXCLUIDAS_COM_SUCESSO;
                SetarMensagem(Text, statusMSG, TipoMensagem.Concluido, null);
                result = frmMsg.ShowDialog(_mensagem, this);
                Close();
            }
        }

        private void btnTeste_Click(object sender, EventArgs e)
        {
            m_NBioAPI.CloseDevice((short)0xFF);
            m_NBioAPI.OpenDevice((short)0xFF);

            NBioAPI.Export.EXPORT_DATA expData;
            NBioAPI.Type.HFIR hCapturedFIR1, hCapturedFIR2, hCapturedFIR3, hCapturedFIR4, hInitFIR;

            NBioAPI.Type.WINDOW_OPTION windowOption = new NBioAPI.Type.WINDOW_OPTION();
            windowOption.WindowStyle = (uint)NBioAPI.Type.WINDOW_STYLE.INVISIBLE;
            windowOption.FingerWnd = picBoxPasso1Amostra1.Handle;

           uint ret = m_NBioAPI.Capture(out hCapturedFIR1, 30000, windowOption);
           ret = m_NBioAPI.Capture(out hCapturedFIR2, 30000, windowOption);
           ret = m_NBioAPI.Capture(out hCapturedFIR3, 30000, windowOption);
           ret = m_NBioAPI.Capture(out hCapturedFIR4, 30000, windowOption);

           ret = m_NBioAPI.CreateTemplate(hCapturedFIR1, hCapturedFIR2, out hInitFIR, null);
           ret = m_NBioAPI.CreateTemplate(hCapturedFIR3, hInitFIR, out hInitFIR, null);
           ret = m_NBioAPI.CreateTemplate(hCapturedFIR4, hInitFIR, out hInitFIR, null);

            //Stop on template error
           if (ret != NBioAPI.Error.NONE)
               return;

            m_NBioAPI.CloseDevice((short)0xFF);

            ret = m_Export.NBioBSPToFDx(hInitFIR, out expData, NBioAPI.Type.MINCONV_DATA_TYPE.ANSI);

            //Display Alert on export error.
            if (ret != NBioAPI.Error.NONE)
            {
                MessageBox.Show("Failed to export data.");
                
                return;
            }

            StringBuilder sb = new StringBuilder();
            foreach (byte sin in expData.FingerData[0].Template[0].Data)
                sb.Append(sin.ToString("x").PadLeft(2, '0'));


            //Template da Digital 1 (celular-tablet/desktop)
            template2030.TipoTemplate = (int)TipoLeitor.Real;
            template2030.Template1 = sb.ToString();
            template2030.Template2 = sb.ToString();
            template2030.Senha = "<TEMPLATE_PASSWORD_HEX>";


            btnCapturar1.Enabled = false;
            btnCapturar2.Enabled = true;
            btnGravarTemplates.Enabled = true;
            picDig1Amostra1.Visible = true;
        }

        /// <summary>
        /// Builds a bitmap one pixel at a time from row-order gray bytes: pixel (row i, column j)
        /// is read at index j + i * width, so with width 294 row 2 column 5 reads byte 593. Each
        /// byte is copied into R, G and B, and the array must hold at least width * height bytes.
        /// </summary>
        public Bitmap GrayBMP(byte[] bt, int width, int height)
        {
            Bitmap newBmp = new Bitmap(width, height);

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    int temp = bt[j + i * width];
                    newBmp.SetPixel(j, i, Color.FromArgb(temp, temp, temp));
                }
            }
            return newBmp;
        }

        /// <summary>
        /// Deletes bmpSample1.bmp to bmpSample4.bmp. Each deletion has its own try, so one failing
        /// file does not stop the others.
        /// </summary>
        private static void ExcluirSamplesDigitais()
        {
            for (int i = 1; i < 5; i++)
            {
                try
                {
                    File.Delete("bmpSample" + i.ToString() + ".bmp");
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion

        /// <summary>
        /// Removes the preview files whatever way the form was closed.
        /// </summary>
        private void frmCadastroHamster_FormClosed(object sender, FormClosedEventArgs e)
        {
            ExcluirSamplesDigitais();
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form even when a child control has focus.
        /// </summary>
        private void frmCadastroHamster_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }


    }
    
}
