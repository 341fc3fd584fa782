/*
 * Converts the domain Comprobante into the stamping service's own comprobante type, sends it, and
 * merges the returned digital stamp back into the document. GetStamp_ drives the sequence: it
 * deserializes the input XML, produces its original string with the stored XSLT and optionally
 * signs it into sello. It then maps the object field by field and sends it together with a license
 * control tag. The response's TimbreFiscalDigital is round-tripped through XML into the domain
 * type, placed first among the Complemento elements, and the comprobante is serialized again as
 * the resulting Xml.
 */
using ComponenteFiscal.Domain;
using ComponenteFiscal.Domain.Schemas;
using ComponenteFiscal.Interfaces;
using ComponenteFiscal.MasFacturacion;
using ComponenteFiscal.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using BO = ComponenteFiscal.Domain.Schemas;

namespace ComponenteFiscal.Stamping
{
    class StampingClient_3_2: StampingBase
    {
        /// <summary>
        /// Deserialized by getComprobante and later patched by setTFD. After GetStamp_ it therefore
        /// holds the sello and the stamp.
        /// </summary>
        Domain.Schemas.Comprobante comprobante;

        //Resultado
        getStampResult result;

        /// <summary>
        /// Matches only this exact literal, compared case-sensitively.
        /// </summary>
        public override bool _isValue(string value)
        {
            return value == "StampinClient_3_2";
        }

        public override void GetStamp_(StampingConfiguration configuration)
        {            
            // xmlstr starts as the raw input, which getComprobante turns into the original string.
            // At the end it is replaced by the stamped serialization.
            this.xmlstr = configuration.SenderConfig.XmlDocument;
            this.stampingConfiguration = configuration;
            // The service client gets the connection settings before the call. The cast that
            // follows requires applyConfig to return a Britevex, otherwise it throws
            // InvalidCastException.
            Britevex _stamping = new Britevex();

            //Configure WebClient
            _stamping = (Britevex)WebClientConfigurator.applyConfig(_stamping, configuration.Connection);

            // Arguments are evaluated left to right, so getComprobante sets originalStr, the sello
            // and this.comprobante before the control tag is built. Both rely on
            // stampingConfiguration, which is assigned just above.
            result = _stamping.getStamp(getComprobante(), getControlTag());

            // Serializing the service's stamp and deserializing it as the domain type converts
            // between the two classes by element names. Characters that XmlUtil treats as invalid
            // are stripped in between, before the text is parsed.
            tfdStr = Serializer.SerializeObject<MasFacturacion.TimbreFiscalDigital>(result.TFD);
            tfdStr = XmlUtil.removeInvalidCharacters(tfdStr);
            tfd = Serializer.DeserializeObject<Domain.Schemas.TimbreFiscalDigital>(tfdStr);

            // setTFD must run before the serialization on the next line, or Xml would not contain
            // the stamp.
            this.setTFD(this.tfdStr);
            this.xmlstr = Serializer.SerializeObject<Comprobante>(comprobante);
            this.informacionSaldo = result.InformacionSaldo;
            this.informacionAdicional = result.InformacionAdicional;
        }

        /// <summary>
        /// Licenciamiento is always created, while Serial is filled only when LicenseConfig exists.
        /// StampingManager already rejects a null LicenseConfig before this point.
        /// </summary>
        private MasFacturacion.ControlTag getControlTag()
        {
            MasFacturacion.ControlTag tag = new MasFacturacion.ControlTag();
            tag.licenciamiento = new MasFacturacion.Licenciamiento();

            if (this.stampingConfiguration.LicenseConfig != null)
            {
                tag.licenciamiento.Serial = this.stampingConfiguration.LicenseConfig.SN;
            }

            return tag;
        }

        /// <summary>
        /// Rebuilds the Complemento content with the stamp element first, followed by any elements
        /// already present. Example: a document with two complement elements leaves with three, the
        /// stamp at index 0. A missing or empty Complemento ends up holding just the stamp.
        /// </summary>
        private void setTFD(String tfd)
        {
            List<XmlElement> patch = new List<XmlElement>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tfd);
            XmlElement el = doc.DocumentElement;
            patch.Add(el);
            if (comprobante.Complemento != null)
            {
                if (comprobante.Complemento.Any != null)
                {
                    if (comprobante.Complemento.Any.Length > 0)
                    {
                        patch.AddRange(comprobante.Complemento.Any);
                    }
                }
            }
            // This check runs after the list is built, so a missing Complemento is created here
            // only to receive the new array.
            if (comprobante.Complemento == null)
            {
                comprobante.Complemento = new ComprobanteComplemento();
            }
            comprobante.Complemento.Any = patch.ToArray();
        }

        /// <summary>
        /// Returns the mapped service object and leaves the domain copy in this.comprobante, where
        /// setTFD later patches it.
        /// </summary>
        private comprobante getComprobante()
        {
            // Deserialized from the configuration XML. GetStamp_ copied the same text into xmlstr,
            // so both sources agree at this point.
            this.comprobante = Serializer.DeserializeObject<Comprobante>(this.stampingConfiguration.SenderConfig.XmlDocument);
            XmlUtil utils = new XmlUtil();
            // The original string is computed from the unsigned input with the XSLT stored by
            // GetStamp. This is why xsltPath must be set before GetStamp_ runs.
            this.originalStr = utils.getCadenaOriginal(this.xmlstr, this.xsltPath); ;

            // sello is overwritten only when signing is enabled; otherwise whatever sello the
            // input carried is sent unchanged.
            if (this.stampingConfiguration.SenderConfig.SignXml)
            {
                this.comprobante.sello = this.getDocSign();
            }

            return getComprobanteOrig(this.comprobante);
        }

        /// <summary>
        /// Strings are copied as they are. Numeric text is parsed with the invariant culture, so
        /// "1500.75" becomes 1500.75 on any machine culture. For Retenciones, Traslados,
        /// RegimenFiscal and a part's InformacionAduanera, an empty source array leaves the target
        /// null. Conceptos and a concept's Items, by contrast, come out as empty arrays.
        /// </summary>
        private comprobante getComprobanteOrig(Domain.Schemas.Comprobante comprobante)
        {
            MasFacturacion.comprobante retValue = new MasFacturacion.comprobante
            {
                certificado = comprobante.certificado,
                condicionesDePago = comprobante.condicionesDePago,
                fecha = comprobante.fecha,
                FechaFolioFiscalOrigSpecified = comprobante.FechaFolioFiscalOrigSpecified,
                folio = comprobante.folio,
                formaDePago = comprobante.formaDePago,
                FolioFiscalOrig = comprobante.FolioFiscalOrig,
                LugarExpedicion = comprobante.LugarExpedicion,
                metodoDePago = comprobante.metodoDePago,
                Moneda = comprobante.Moneda,
                MontoFolioFiscalOrigSpecified = comprobante.MontoFolioFiscalOrigSpecified,
                motivoDescuento = comprobante.motivoDescuento,
                noCertificado = comprobante.noCertificado,
                NumCtaPago = comprobante.NumCtaPago,
                sello = comprobante.sello,
                serie = comprobante.serie,
                SerieFolioFiscalOrig = comprobante.SerieFolioFiscalOrig,
                TipoCambio = comprobante.TipoCambio,
                version = comprobante.version,
            };

            // Optional amounts go through getDecimalValue. Text that fails to parse leaves the
            // value 0 and its Specified flag false, so the serializer omits the element instead of
            // the call failing.
            if (comprobante.descuento != null)
            {
                decimal tempValue = 0;
                retValue.descuentoSpecified = this.getDecimalValue(comprobante.descuento, out tempValue);
                retValue.descuento = tempValue;
            }
            // Whenever a date string exists, the Specified flag copied in the initializer is
            // overwritten here from the parse result.
            if (comprobante.FechaFolioFiscalOrig != null)
            {
                DateTime tempValue = new DateTime();
                retValue.FechaFolioFiscalOrigSpecified = this.getDateTimeValue(comprobante.FechaFolioFiscalOrig, out tempValue);
                retValue.FechaFolioFiscalOrig = tempValue;
            }
            if (comprobante.MontoFolioFiscalOrig != null)
            {
                decimal tempValue = 0;
                retValue.MontoFolioFiscalOrigSpecified = this.getDecimalValue(comprobante.MontoFolioFiscalOrig, out tempValue);
                retValue.MontoFolioFiscalOrig = tempValue;
            }
            // Unlike the optional amounts, subTotal and total use decimal.Parse directly.
            // Malformed text throws FormatException out of GetStamp_, and StampingManager records
            // it as a Warning.
            if (comprobante.subTotal != null)
            {
                decimal tempValue = 0;
                tempValue = decimal.Parse(comprobante.subTotal, CultureInfo.InvariantCulture);
                retValue.subTotal = tempValue;
            }
            if (comprobante.total != null)
            {
                decimal tempValue = 0;
                tempValue = decimal.Parse(comprobante.total, CultureInfo.InvariantCulture);
                retValue.total = tempValue;
            }

            #region ADDENDA
            // The Any arrays are assigned directly, so the service object shares the same arrays
            // and XmlElement instances as the domain object.
            if (comprobante.Addenda != null)
            {
                retValue.Addenda = new comprobanteAddenda();
                retValue.Addenda.Any = comprobante.Addenda.Any;
            }

            if (comprobante.Complemento != null)
            {
                retValue.Complemento = new comprobanteComplemento();
                retValue.Complemento.Any = comprobante.Complemento.Any;
            }
            #endregion

            #region CONCEPTOS
            if (comprobante.Conceptos != null)
            {
                List<ArrayOfComprobanteConceptoConcepto> concepts = new List<ArrayOfComprobanteConceptoConcepto>();

                // Concepts keep their order. cantidad, importe and valorUnitario are parsed with
                // decimal.Parse and throw on malformed text.
                foreach (var item in comprobante.Conceptos)
                {
                    ArrayOfComprobanteConceptoConcepto concept = new ArrayOfComprobanteConceptoConcepto
                    {
                        descripcion = item.descripcion,
                        noIdentificacion = item.noIdentificacion,
                        unidad = item.unidad,
                    };

                    if (item.cantidad != null)
                    {
                        decimal tempValue = 0;
                        tempValue = decimal.Parse(item.cantidad, CultureInfo.InvariantCulture);
                        concept.cantidad = tempValue;
                    }
                    if (item.importe != null)
                    {
                        decimal tempValue = 0;
                        tempValue = decimal.Parse(item.importe, CultureInfo.InvariantCulture);
                        concept.importe = tempValue;
                    }
                    if (item.valorUnitario != null)
                    {
                        decimal tempValue = 0;
                        tempValue = decimal.Parse(item.valorUnitario, CultureInfo.InvariantCulture);
                        concept.valorUnitario = tempValue;
                    }

                    if (item.Items != null)
                    {
                        List<Object> temp = new List<Object>();
                        // Each sub-item is tested against four domain types and wrapped in the
                        // matching service type, keeping the order. A sub-item of any other type
                        // is dropped without error.
                        foreach (var subItem in item.Items)
                        {
                            if (subItem is ComprobanteConceptoComplementoConcepto)
                            {
                                temp.Add(
                                    new ArrayOfComprobanteConceptoConceptoComplementoConcepto
                                    {
                                        Any = ((ComprobanteConceptoComplementoConcepto)subItem).Any,
                                    }
                                );
                            }
                            if (subItem is ComprobanteConceptoCuentaPredial)
                            {
                                temp.Add(
                                    new ArrayOfComprobanteConceptoConceptoCuentaPredial
                                    {
                                        numero = ((ComprobanteConceptoCuentaPredial)subItem).numero
                                    }
                                );
                            }
                            if (subItem is BO.t_InformacionAduanera)
                            {
                                BO.t_InformacionAduanera informacionAduanera = ((BO.t_InformacionAduanera)subItem);
                                temp.Add(
                                    new MasFacturacion.t_InformacionAduanera
                                    {
                                        aduana = informacionAduanera.aduana,
                                        fecha = informacionAduanera.fecha,
                                        numero = informacionAduanera.numero,
                                    }
                                );

                            }
                            // A part's numeric fields already have the target types, so they are
                            // copied together with their Specified flags.
                            if (subItem is BO.ComprobanteConceptoParte)
                            {
                                Domain.Schemas.ComprobanteConceptoParte parte = (Domain.Schemas.ComprobanteConceptoParte)subItem;
                                ArrayOfComprobanteConceptoConceptoParte newParte = new ArrayOfComprobanteConceptoConceptoParte
                                {
                                    cantidad = parte.cantidad,
                                    descripcion = parte.descripcion,
                                    importe = parte.importe,
                                    importeSpecified = parte.importeSpecified,
                                    noIdentificacion = parte.noIdentificacion,
                                    unidad = parte.unidad,
                                    valorUnitario = parte.valorUnitario,
                                    valorUnitarioSpecified = parte.valorUnitarioSpecified,
                                };

                                if (parte.InformacionAduanera != null)
                                {
                                    if (parte.InformacionAduanera.Length > 0)
                                    {
                                        newParte.InformacionAduanera = new MasFacturacion.t_InformacionAduanera[parte.InformacionAduanera.Length];
                                        // Customs entries are copied one for one, keeping their
                                        // index order.
                                        for (int i = 0; i < parte.InformacionAduanera.Length; i++)
                                        {
                                            newParte.InformacionAduanera[i] =
                                            new MasFacturacion.t_InformacionAduanera
                                            {
                                                aduana = parte.InformacionAduanera[i].aduana,
                                                fecha = parte.InformacionAduanera[i].fecha,
                                                numero = parte.InformacionAduanera[i].numero,
                                            };
                                        }
                                    }
                                }
                                temp.Add(
                                    newParte
                                );

                            }

                        }
                        // A concept whose sub-items are all of unknown types ends up with an empty
                        // Items array rather than null.
                        concept.Items = temp.ToArray();
                    }

                    concepts.Add(concept);
                }

                retValue.Conceptos = concepts.ToArray();
            }
            #endregion

            #region EMISOR
            if (comprobante.Emisor != null)
            {
                retValue.Emisor = new comprobanteEmisor
                {
                    nombre = comprobante.Emisor.nombre,
                    rfc = comprobante.Emisor.rfc,
                    DomicilioFiscal = this.getUbicacionFiscal(comprobante.Emisor.DomicilioFiscal),
                    ExpedidoEn = this.getUbicacion(comprobante.Emisor.ExpedidoEn),
                };

                // Every element of Emisor.Items is cast to ComprobanteEmisorRegimenFiscal, so any
                // other type in that array throws InvalidCastException.
                if (comprobante.Emisor.Items != null)
                {
                    if (comprobante.Emisor.Items.Length > 0)
                    {
                        retValue.Emisor.RegimenFiscal = new comprobanteEmisorRegimenFiscal[comprobante.Emisor.Items.Length];
                        for (int i = 0; i < comprobante.Emisor.Items.Length; i++)
                        {
                            Domain.Schemas.ComprobanteEmisorRegimenFiscal temp = (Domain.Schemas.ComprobanteEmisorRegimenFiscal)comprobante.Emisor.Items[i];
                            retValue.Emisor.RegimenFiscal[i] = new comprobanteEmisorRegimenFiscal
                            {
                                Regimen = temp.Regimen,
                            };
                        }
                    }
                }
            }
            #endregion

            #region IMPUESTOS
            if (comprobante.Impuestos != null)
            {
                retValue.Impuestos = new comprobanteImpuestos
                {
                    totalImpuestosRetenidos = comprobante.Impuestos.totalImpuestosRetenidos,
                    totalImpuestosRetenidosSpecified = comprobante.Impuestos.totalImpuestosRetenidosSpecified,
                    totalImpuestosTrasladados = comprobante.Impuestos.totalImpuestosTrasladados,
                    totalImpuestosTrasladadosSpecified = comprobante.Impuestos.totalImpuestosTrasladadosSpecified,
                };

                if (comprobante.Impuestos.Retenciones != null)
                {
                    if (comprobante.Impuestos.Retenciones.Length > 0)
                    {
                        retValue.Impuestos.Retenciones = new ArrayOfComprobanteImpuestosRetencionRetencion[comprobante.Impuestos.Retenciones.Length];
                        for (int i = 0; i < comprobante.Impuestos.Retenciones.Length; i++)
                        {
                            retValue.Impuestos.Retenciones[i] = new ArrayOfComprobanteImpuestosRetencionRetencion
                            {
                                importe = comprobante.Impuestos.Retenciones[i].importe,
                            };

                            // Only ISR and IVA are translated. Any other value falls to default
                            // and leaves the target's impuesto at its enum default.
                            switch (comprobante.Impuestos.Retenciones[i].impuesto)
                            {
                                case ComprobanteImpuestosRetencionImpuesto.ISR:
                                    retValue.Impuestos.Retenciones[i].impuesto = ArrayOfComprobanteImpuestosRetencionRetencionImpuesto.ISR;
                                    break;
                                case ComprobanteImpuestosRetencionImpuesto.IVA:
                                    retValue.Impuestos.Retenciones[i].impuesto = ArrayOfComprobanteImpuestosRetencionRetencionImpuesto.IVA;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                if (comprobante.Impuestos.Traslados != null)
                {
                    if (comprobante.Impuestos.Traslados.Length > 0)
                    {
                        retValue.Impuestos.Traslados = new ArrayOfComprobanteImpuestosTrasladoTraslado[comprobante.Impuestos.Traslados.Length];
                        for (int i = 0; i < comprobante.Impuestos.Traslados.Length; i++)
                        {
                            retValue.Impuestos.Traslados[i] = new ArrayOfComprobanteImpuestosTrasladoTraslado
                            {
                                importe = comprobante.Impuestos.Traslados[i].importe,
                                tasa = comprobante.Impuestos.Traslados[i].tasa,
                            };
                            // Same rule for transfers, with IVA and IEPS as the only translated
                            // values.
                            switch (comprobante.Impuestos.Traslados[i].impuesto)
                            {
                                case ComprobanteImpuestosTrasladoImpuesto.IVA:
                                    retValue.Impuestos.Traslados[i].impuesto = ArrayOfComprobanteImpuestosTrasladoTrasladoImpuesto.IVA;
                                    break;
                                case ComprobanteImpuestosTrasladoImpuesto.IEPS:
                                    retValue.Impuestos.Traslados[i].impuesto = ArrayOfComprobanteImpuestosTrasladoTrasladoImpuesto.IEPS;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            #endregion

            #region RECEPTOR
            if (comprobante.Receptor != null)
            {
                retValue.Receptor = new comprobanteReceptor
                {
                    nombre = comprobante.Receptor.nombre,
                    rfc = comprobante.Receptor.rfc,
                    Domicilio = this.getUbicacion(comprobante.Receptor.Domicilio),
                };
            }
            #endregion

            // A value not listed here leaves tipoDeComprobante at the target enum's default.
            switch (comprobante.tipoDeComprobante)
            {
                case ComprobanteTipoDeComprobante.egreso:
                    {
                        retValue.tipoDeComprobante = comprobanteTipoDeComprobante.egreso;
                        break;
                    }
                case ComprobanteTipoDeComprobante.ingreso:
                    {
                        retValue.tipoDeComprobante = comprobanteTipoDeComprobante.ingreso;
                        break;
                    }
                case ComprobanteTipoDeComprobante.traslado:
                    {
                        retValue.tipoDeComprobante = comprobanteTipoDeComprobante.traslado;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return retValue;

        }

        /// <summary>
        /// Returns true with the parsed value, or false with 0 when any exception occurs. Example:
        /// "abc" gives false and 0.
        /// </summary>
        private bool getDecimalValue(string value, out decimal tempValue)
        {
            tempValue = 0;
            try
            {
                tempValue = decimal.Parse(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// DateTime.Parse is called without a provider, so it follows the current thread culture. A
        /// failure returns false with DateTime's default value.
        /// </summary>
        private bool getDateTimeValue(string value, out DateTime tempValue)
        {
            tempValue = new DateTime();
            try
            {
                tempValue = DateTime.Parse(value);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Null input returns null, so an optional address stays absent; otherwise every field is
        /// copied unchanged.
        /// </summary>
        private MasFacturacion.t_Ubicacion getUbicacion(BO.t_Ubicacion dom)
        {
            if (dom == null)
            {
                return null;
            }
            return new MasFacturacion.t_Ubicacion
            {
                calle = dom.calle,
                codigoPostal = dom.codigoPostal,
                colonia = dom.colonia,
                estado = dom.estado,
                localidad = dom.localidad,
                municipio = dom.municipio,
                noExterior = dom.noExterior,
                noInterior = dom.noInterior,
                pais = dom.pais,
                referencia = dom.referencia,
            };
        }

        /// <summary>
        /// Same copy, for the fiscal address type.
        /// </summary>
        private MasFacturacion.t_UbicacionFiscal getUbicacionFiscal(BO.t_UbicacionFiscal dom)
        {
            if (dom == null)
            {
                return null;
            }
            return new MasFacturacion.t_UbicacionFiscal
            {
                calle = dom.calle,
                codigoPostal = dom.codigoPostal,
                colonia = dom.colonia,
                estado = dom.estado,
                localidad = dom.localidad,
                municipio = dom.municipio,
                noExterior = dom.noExterior,
                noInterior = dom.noInterior,
                pais = dom.pais,
                referencia = dom.referencia,
            };
        }
    }
}
