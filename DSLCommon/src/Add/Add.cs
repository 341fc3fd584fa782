namespace DSLCommon.Add
{
    /// <summary>
    /// The views of the document viewer (ADD). The pages of two generations name them in Spanish
    /// and in English.
    /// </summary>
    public enum ViewType
    {
        Almacenados, Recibidos, OtrosDoctos, Referenciados, Observaciones, MetadataApp, ReciboNomina, RetencionesRecibidas,
        RetencionesEmitidas,
        DocsRecibidos, ViewAll, EDocumentsSentToERPSuppliers,
        Descargas, OtherDocuments, DoctosContabilidad, AdministradorPagos, ConsultaPagos,
        // The names the site (034's VisorADD tabs) gives the views that 043's ViewerProvider reads: received
        // invoices and payments show the issuer (Descargas, AdministradorPagos), issued ones the receiver.
        IncomeInvoice = Descargas, OutcomeInvoice = Almacenados, OtherDocs = OtherDocuments, ElectronicAccounting = DoctosContabilidad,
        BalanceSheet = ReciboNomina, IncomeRetention = RetencionesEmitidas, OutcomeRetention = RetencionesRecibidas,
        PaymentIncome = AdministradorPagos, PaymentOutcome = ConsultaPagos,
        // The names CustomViewFrameSelect's tabs give the same views as VisorADD's.
        Emitidos = OutcomeInvoice, OtrosDocumentos = OtherDocs, RetencionesRecibidos = OutcomeRetention, RetencionesEmitidos = IncomeRetention,
        DoctosContaBan = ElectronicAccounting, PagosRecibidos = PaymentIncome, PagosEmitidos = PaymentOutcome,
        // The names the digital storage's exports (007, 030) give the views that 043's ViewerProvider reads.
        Others = OtherDocuments, Otros = OtherDocuments, Retenciones = RetencionesRecibidas, Retenciones2 = RetencionesEmitidas,
        RetencionesRPC = RetencionesEmitidas, DoctosConta = DoctosContabilidad, Pagos10 = AdministradorPagos, Pagos11 = ConsultaPagos,
        VisorOtros = OtherDocuments, VisorHaberesPagosCero = ReciboNomina, VisorRetenciones = RetencionesRecibidas,
        VisorRetencionesAT = RetencionesEmitidas, VisorDoctosContaBan = DoctosContabilidad, VisorHaberes = AdministradorPagos,
        VisorMedioPago = ConsultaPagos
    }

    /// <summary>Filters that a view applies before the user's own.</summary>
    public enum PreFilter
    {
        TablaConsultaXML, TablaRecibidos, TablaEmitidos, CfdiDelReceptor, PreviewModule,
        AsociarDocumentos, PagoAProveedor, PagosPendientes, Papelera, Rep_Emis, VCuentasporPagar, VDocumentosAsociados,
        VMasProximapPagar, VPendientesAll, VPendientesAsociar, VPendientesFlete,
        // The names the viewers (VisorADD, CustomViewFrameSelect) give the associate window's grids
        // (windowAssociate_Received): other documents, and the received CFDI.
        OtherDocs = TablaConsultaXML, OtrosDocumentos = TablaConsultaXML, IncomeInvoice = TablaRecibidos, CfdiDelProvedor = TablaRecibidos
    }

    /// <summary>The applications whose associations the user may remove.</summary>
    public enum EnableRemoveAsoc
    {
        ADD, Accounting, Banks,
        OrdenCompra, Recepcion, Traslado, Factura
    }
}
