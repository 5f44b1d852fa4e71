namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Conversões de digitais entre os módulos biométricos.</summary>
    public static class BSP_BI
    {
        /// <summary>TipoTemplate da digital do módulo BIO100 (formato 3030).</summary>
        public const int TemplateBio100 = 1;
        /// <summary>TipoTemplate da digital do módulo BIO4000 (formato 2030).</summary>
        public const int TemplateBio4000 = 2;

        /// <summary>
        /// A digital do BIO100 como digital do BIO4000: os mesmos dados de minúcias (guardados
        /// em texto, que os dois módulos aceitam) passam a ser do tipo BIO4000.
        /// </summary>
        public static Entidade.TemplatesBio ConverteTemp3030para2030(Entidade.TemplatesBio template3030)
        {
            Entidade.TemplatesBio template2030 = new Entidade.TemplatesBio();
            template2030.EmpregadoID = template3030.EmpregadoID;
            template2030.EmpregadorID = template3030.EmpregadorID;
            template2030.IdBiometrico = template3030.IdBiometrico;
            template2030.Senha = template3030.Senha;
            template2030.Template1 = template3030.Template1;
            template2030.Template2 = template3030.Template2;
            template2030.TipoTemplate = TemplateBio4000;
            return template2030;
        }
    }
}
