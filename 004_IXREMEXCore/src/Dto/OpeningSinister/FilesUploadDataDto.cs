/*
 * Maps a JSON object whose keys are long human-readable labels onto one C# list per label, using
 * Newtonsoft.Json's JsonProperty to bind each key to a shortened identifier. The labels contain
 * spaces, accents, slashes, parentheses and dots, so they cannot be C# names and need explicit
 * attributes. Each list holds FileUploadFileDto entries, so one label can carry several files or
 * none. The object sits as the data member of FilesUploadDto, beside its docs list, and sin_id is
 * the only member bound by its own C# name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    /// <summary>
    /// On deserialization Json.NET first matches a key exactly and then falls back to a
    /// case-insensitive ordinal match, so letter case may differ but accents, spaces and
    /// punctuation must match character for character; under default settings a key that matches
    /// nothing is ignored and no list receives it.
    /// </summary>
    public class FilesUploadDataDto
    {
        /// <summary>
        /// No attribute, so the JSON key is literally sin_id; as an int it reads zero when the key
        /// is absent, and a JSON null here makes Json.NET throw instead of storing a value.
        /// </summary>
        public int sin_id { get; set; }

        /// <summary>
        /// A key present with an empty array yields an empty list, while a missing key or a JSON
        /// null leaves the property null; code reading any of these lists must handle both cases.
        /// </summary>
        [JsonProperty("Acreditación pérdida diaria")]
        public  List<FileUploadFileDto> Acreditacionperdidadiaria { get; set; }

        /// <summary>
        /// The C# name keeps the label's words but drops spaces and accents; renaming the property
        /// leaves the JSON unchanged, while editing the attribute text changes the key that is read
        /// and written.
        /// </summary>
        [JsonProperty("Albaranes de entrega y recogida")]
        public  List<FileUploadFileDto> Albaranesdeentregayrecogida { get; set; }

        /// <summary>
        /// Even a two-word label needs the attribute, because the space in the key cannot appear in
        /// a C# identifier.
        /// </summary>
        [JsonProperty("Alta laboral")]
        public  List<FileUploadFileDto> Altalaboral { get; set; }


        /// <summary>
        /// Here label and property name are identical, so the attribute yields the same binding
        /// Json.NET would use by default.
        /// </summary>
        [JsonProperty("Atestado")]
        public  List<FileUploadFileDto> Atestado { get; set; }

        /// <summary>
        /// Key and property differ by spaces as well as case; the case-insensitive fallback does
        /// not bridge the missing spaces, so without the attribute this key would not bind.
        /// </summary>
        [JsonProperty("Autorizacion lunas caser")]
        public  List<FileUploadFileDto> Autorizacionlunascaser { get; set; }

        /// <summary>
        /// When serialized, each list is written under its label key, and with default settings a
        /// null list is written as JSON null rather than left out.
        /// </summary>
        [JsonProperty("Baja laboral")]
        public  List<FileUploadFileDto> Bajalaboral { get; set; }


        /// <summary>
        /// The property name cuts the label off mid-word, so searching the code for the full label
        /// finds only this attribute.
        /// </summary>
        [JsonProperty("Billetes de avión de todos los asegurados y tarjetas de embarque")]
        public List<FileUploadFileDto> Billetesdeaviondetodoslosasegu { get; set; }


        /// <summary>
        /// The accent is part of the key; OrdinalIgnoreCase folds letter case but not diacritics,
        /// so an unaccented spelling from the sender does not bind here.
        /// </summary>
        [JsonProperty("Boletín adhesión")]
        public List<FileUploadFileDto> Boletinadhesion { get; set; }


        /// <summary>
        /// Shortened property names must still be unique within the class, which the compiler
        /// enforces, while the full label stays the only text the JSON sees.
        /// </summary>
        [JsonProperty("Bonos originales de los servicios no utilizados")]
        public List<FileUploadFileDto> Bonosoriginalesdelosservic { get; set; }


        [JsonProperty("Calendario rehabilitación")]
        public List<FileUploadFileDto> Calendariorehabilitacion { get; set; }


        /// <summary>
        /// Slashes, commas and parentheses are legal inside a JSON key, so this whole sentence is a
        /// single key bound to a single list.
        /// </summary>
        [JsonProperty("Carta de reclamación efectuada al porteador de la mercancía y/o empresa firmada, así como su reconocimiento")]
        public List<FileUploadFileDto> Cartadereclamacionefectuadaa { get; set; }


        /// <summary>
        /// Long keys are compared in full, so a change anywhere in the sentence, even a comma,
        /// stops the binding and the list stays null.
        /// </summary>
        [JsonProperty("Carta explicativa de lo sucedido, indicando datos de contacto de la Agencia y Asegurados y cualquier aclaración necesaria")]
        public List<FileUploadFileDto> Cartaexplicativadelosucedidoindic { get; set; }


        [JsonProperty("Certificado de estancia en el taller")]
        public List<FileUploadFileDto> Certificadodeestanciaeneltaller { get; set; }


        [JsonProperty("Certificado de ingresos diarios por parte del gremio")]
        public List<FileUploadFileDto> Certificadodeingresosdiariosporpartedelgremio { get; set; }


        /// <summary>
        /// This key and the next begin with the same words but are different strings, so each binds
        /// to its own list and files sent under one never appear in the other.
        /// </summary>
        [JsonProperty("Certificado de la compañía aérea conforme han sido indemnizados (haciendo constar cantidad), o en su contra conforme no lo han sido")]
        public List<FileUploadFileDto> Certificadodelacompaniaaereaconformehans { get; set; }


        [JsonProperty("Certificado de la compañía aérea donde se refleje el motivo y el tiempo del retraso")]
        public List<FileUploadFileDto> Certificadodelacompaniaaeread { get; set; }


        /// <summary>
        /// Separate from the shorter Certificado del seguro key that follows; the serializer
        /// neither links nor merges the two lists.
        /// </summary>
        [JsonProperty("Certificado de Seguro suscrito con la Compañía")]
        public List<FileUploadFileDto> CertificadodeSegurosuscrito { get; set; }


        [JsonProperty("Certificado del seguro")]
        public List<FileUploadFileDto> Certificadodelseguro { get; set; }


        [JsonProperty("Certificado médico o de defunción")]
        public List<FileUploadFileDto> Certificadomedicoodedefuncion { get; set; }


        [JsonProperty("Comprobante pago curso")]
        public List<FileUploadFileDto> Comprobantepagocurso { get; set; }


        /// <summary>
        /// The unaccented words in this key must also arrive unaccented, since the fallback match
        /// ignores case but not missing or extra accents.
        /// </summary>
        [JsonProperty("Condiciones de la poliza de automoviles")]
        public List<FileUploadFileDto> Condicionesdelapolizadeautomoviles { get; set; }


        /// <summary>
        /// The shorter Confirmación de la reserva key below is not matched by prefix against this
        /// one; keys are only ever compared whole.
        /// </summary>
        [JsonProperty("Confirmación de la anulación de la reserva")]
        public List<FileUploadFileDto> Confirmaciondelaanulaciondelareserva { get; set; }


        [JsonProperty("Confirmación de la reserva")]
        public List<FileUploadFileDto> Confirmaciondelareserva { get; set; }


        [JsonProperty("Contrato de compra venta")]
        public List<FileUploadFileDto> Contratodecompraventa { get; set; }


        /// <summary>
        /// Here y/o has no spaces around the slash, and the key is matched with exactly this
        /// spacing.
        /// </summary>
        [JsonProperty("Copia de la factura del viaje y/o servicios contratados en la agencia")]
        public List<FileUploadFileDto> Copiadelafacturadelviajeyoser { get; set; }


        [JsonProperty("Copia de la factura inicial de la compra del viaje con los precios desglosados")]
        public List<FileUploadFileDto> Copiadelafacturainicialdelacomprad { get; set; }


        /// <summary>
        /// Everything inside the parentheses belongs to the key, while the C# name stops well
        /// before them.
        /// </summary>
        [JsonProperty("Copia de las facturas de reparación, reposición de la mercancía o de otros gastos incurridos (admitidos por el perito o comisario de averías)")]
        public List<FileUploadFileDto> Copiadelasfacturasdereparacionrepos { get; set; }


        /// <summary>
        /// This key and the next both start with Copia de los billetes, yet they bind to separate
        /// lists because the comparison covers the entire key.
        /// </summary>
        [JsonProperty("Copia de los billetes aéreos con las condiciones completas de tarifa")]
        public List<FileUploadFileDto> Copiadelosbilletesaereosconlas { get; set; }


        [JsonProperty("Copia de los billetes de avión y tarjetas de embarque")]
        public List<FileUploadFileDto> Copiadelosbilletesdeavion { get; set; }


        [JsonProperty("Copia de su póliza firmada")]
        public List<FileUploadFileDto> Copiadesupolizafirmada { get; set; }


        [JsonProperty("Copia documental del motivo de la anulación (informe médico completo con antecedentes, fecha de inicio de los síntomas y tratamiento etc.)")]
        public List<FileUploadFileDto> Copiadocumentaldelmotivodelaanulacio { get; set; }


        [JsonProperty("Cuenta bancaria")]
        public List<FileUploadFileDto> Cuentabancaria { get; set; }

        /// <summary>
        /// A conditional phrase inside a label has no effect on binding; the list is filled
        /// whenever the key is present, whatever its wording says.
        /// </summary>
        [JsonProperty("Cuestionario de declaración de siniestros si lo solicita la Aseguradora")]
        public List<FileUploadFileDto> Cuestionariodedeclaraciondesini { get; set; }


        /// <summary>
        /// As with DNI and Atestado, the key equals the property name, so the attribute matches the
        /// default binding.
        /// </summary>
        [JsonProperty("DAA")]
        public List<FileUploadFileDto> DAA { get; set; }


        /// <summary>
        /// A colon inside the key is valid JSON and does not split the label; the key runs on to
        /// its closing quote.
        /// </summary>
        [JsonProperty("Daño al equipaje facturado en Cía. aérea: parte de irregularidad/hoja de reclamación, resolución de la Cía. aérea. Factura compra/reparación maleta")]
        public List<FileUploadFileDto> DanoalequipajefacturadoenCiaaer { get; set; }


        [JsonProperty("Datos de los vehñiculos (ITV en vigor en el momento del siniestro")]
        public List<FileUploadFileDto> DatosdelosvehniculosITVen { get; set; }


        [JsonProperty("Datos del perjudicado (matrícula, modelo)")]
        public List<FileUploadFileDto> Datosdelperjudicadomatriculammodelo { get; set; }


        [JsonProperty("Datos del trabajador que ocasiona los daños")]
        public List<FileUploadFileDto> Datosdeltrabajadorqueocasionalosdanos { get; set; }


        /// <summary>
        /// This key spells Declaración with an accent while the Declaracion keys that follow do
        /// not; each must be sent with its own spelling.
        /// </summary>
        [JsonProperty("Declaración amistosa del siniestro (si existe)")]
        public List<FileUploadFileDto> Declaracionamistosadelsiniestrosiexiste { get; set; }


        [JsonProperty("Declaracion de siniestro")]
        public List<FileUploadFileDto> Declaraciondesiniestro { get; set; }


        [JsonProperty("Declaracion de testigos")]
        public List<FileUploadFileDto> Declaraciondetestigos { get; set; }


        [JsonProperty("Declaracion inexistencia siniestro")]
        public List<FileUploadFileDto> Declaracioninexistenciasiniestro { get; set; }


        [JsonProperty("Denuncia por actos vandalicos")]
        public List<FileUploadFileDto> Denunciaporactosvandalicos { get; set; }


        [JsonProperty("Denuncia por robo")]
        public List<FileUploadFileDto> Denunciaporrobo { get; set; }


        [JsonProperty("Desglose de los servicios contratados en la agencia")]
        public List<FileUploadFileDto> Desglosedelosservicioscontratadosenlaagencia { get; set; }


        /// <summary>
        /// DNI and DNI del testigo are separate keys; a file sent under one never shows up in the
        /// other's list.
        /// </summary>
        [JsonProperty("DNI")]
        public List<FileUploadFileDto> DNI { get; set; }


        [JsonProperty("DNI del testigo")]
        public List<FileUploadFileDto> DNIdeltestigo { get; set; }


        /// <summary>
        /// The parenthesised text belongs to the key, so a sender that leaves out (si existe) binds
        /// nothing here.
        /// </summary>
        [JsonProperty("Documentación judicial (si existe)")]
        public List<FileUploadFileDto> Documentacionjudicialsiexiste { get; set; }


        [JsonProperty("Documentación oficial que acredite la reclamación(Documentos Mutua, Seguridad Social, etc.)")]
        public List<FileUploadFileDto> Documentacionoficialqueacreditelare { get; set; }


        /// <summary>
        /// The capitals in IBAN, SWIFT and BIC are written as shown on serialization, though the
        /// case-insensitive fallback accepts other casing on input.
        /// </summary>
        [JsonProperty("Documento acreditativo del número de cuenta a bancaria del asegurado/a con IBAN y SWIFT o BIC")]
        public List<FileUploadFileDto> Documentoacreditativodelnumerodecu { get; set; }


        [JsonProperty("Documento de confirmación y anulación de todos los servicios que conforman el viaje emitidos por la mayorista o proveedor de dichos servicios")]
        public List<FileUploadFileDto> Documentodeconfirmacionyanulaciondetodo { get; set; }


        [JsonProperty("Documento de transporte")]
        public List<FileUploadFileDto> Documentodetransporte { get; set; }


        [JsonProperty("Documento justificativo que acredite el motivo de la cancelación")]
        public List<FileUploadFileDto> Documentojustificativoquea { get; set; }


        [JsonProperty("Documento que acredite relación entre asegurado y reclamante")]
        public List<FileUploadFileDto> Documentoqueacrediterelacio { get; set; }


        [JsonProperty("Documentos justificativos de los gastos realizados (facturas o tickets de compra originales)")]
        public List<FileUploadFileDto> Documentosjustificativosdelos { get; set; }


        /// <summary>
        /// The comma splits nothing; the whole sentence, including the clause after it, is one key.
        /// </summary>
        [JsonProperty("En caso de anulación de viaje por un incidente acaecido a un familiar, documento acreditativo de la relación entre el Asegurado y familiar")]
        public List<FileUploadFileDto> Encasodeanulaciondeviajeporunin { get; set; }


        /// <summary>
        /// The abbreviation in parentheses, dots included, is compared exactly like the rest of the
        /// label.
        /// </summary>
        [JsonProperty("En los casos en que haya daños en el interior del equipaje, factura original de los objetos declarados en el parte de irregularidad (P.I.R)")]
        public List<FileUploadFileDto> Enloscasosenquehayadanosenelinte { get; set; }


        [JsonProperty("En los casos en que se reclamen vacaciones no disfrutadas, confirmación de la mayorista (solicitar a la Agencia de Viajes)")]
        public List<FileUploadFileDto> Enloscasosenquesereclamenvacacione { get; set; }


        [JsonProperty("Escrito cliente indicando porque no ha utilizado la asistencia de la aseguradora")]
        public List<FileUploadFileDto> Escritoclienteindicandoporquen { get; set; }


        [JsonProperty("Escrito informando motivos recurso")]
        public List<FileUploadFileDto> Escritoinformandomotivosrecurso { get; set; }


        [JsonProperty("Escritos del cliente indicando importe a reclamar")]
        public List<FileUploadFileDto> Escritosdelclienteindicandoimp { get; set; }


        /// <summary>
        /// Keys starting with Factura each bind separately; a file lands only under the key it was
        /// sent with.
        /// </summary>
        [JsonProperty("Factura comercial")]
        public List<FileUploadFileDto> Facturacomercial { get; set; }


        [JsonProperty("Factura compra vehiculo")]
        public List<FileUploadFileDto> Facturacompravehiculo { get; set; }


        [JsonProperty("Factura curso recuperacion puntos")]
        public List<FileUploadFileDto> Facturacursorecuperacionpuntos { get; set; }


        [JsonProperty("Factura de compra de viaje a nombre de los viajeros/asegurados")]
        public List<FileUploadFileDto> Facturadecompradeviajeano { get; set; }


        [JsonProperty("Factura de la grua")]
        public List<FileUploadFileDto> Facturadelagrua { get; set; }


        [JsonProperty("Factura de venta del neumatico")]
        public List<FileUploadFileDto> Facturadeventadelneumatico { get; set; }


        [JsonProperty("Factura franquicia")]
        public List<FileUploadFileDto> Facturafranquicia { get; set; }


        [JsonProperty("Factura original de gastos de anulación")]
        public List<FileUploadFileDto> Facturaoriginaldegastosd { get; set; }


        [JsonProperty("Factura reparación ")]
        public List<FileUploadFileDto> Facturareparacion { get; set; }


        /// <summary>
        /// Separate from the shorter repair-invoice key above; the two labels share their opening
        /// words but never share a list.
        /// </summary>
        [JsonProperty("Factura reparacion en caso de averia")]
        public List<FileUploadFileDto> Facturareparacionenca { get; set; }


        [JsonProperty("Facturas de gastos médicos / hospitalarios")]
        public List<FileUploadFileDto> Facturasdegastosmedico { get; set; }


        [JsonProperty("Facturas originales de los objetos extraviados")]
        public List<FileUploadFileDto> Facturasoriginalesdelosobje { get; set; }


        /// <summary>
        /// Here the slash has a space on each side, so a sender writing y/o without them binds
        /// nothing to this list.
        /// </summary>
        [JsonProperty("Facturas originales o correos electrónicos y / o bonos originales de los servicios comprados y no utilizados")]
        public List<FileUploadFileDto> Facturasoriginalesocorreoselectro { get; set; }


        [JsonProperty("Ficha tecnica vehiculo")]
        public List<FileUploadFileDto> Fichatecnicavehiculo { get; set; }


        /// <summary>
        /// A one-word key equal to the property name, like this one, binds under default Json.NET
        /// naming even without the attribute.
        /// </summary>
        [JsonProperty("Finiquito")]
        public List<FileUploadFileDto> Finiquito { get; set; }


        [JsonProperty("Fotocopia del libro de familia de los familiares afectados o causantes de la interrupción")]
        public List<FileUploadFileDto> Fotocopiadellibrodefamil { get; set; }


        [JsonProperty("Fotografia acreditativa de la profundidad del dibujo de la rueda")]
        public List<FileUploadFileDto> Fotografiaacreditativad { get; set; }


        [JsonProperty("Fotografia cuentaquilometros")]
        public List<FileUploadFileDto> Fotografiacuentaquilometros { get; set; }


        /// <summary>
        /// This key carries accents while the two Fotografia keys above are unaccented; each must
        /// be sent with its own spelling to bind.
        /// </summary>
        [JsonProperty("Fotografía daño neumático")]
        public List<FileUploadFileDto> Fotografiadanoneumatico { get; set; }


        [JsonProperty("Fotografías donde se vea el DOT")]
        public List<FileUploadFileDto> FotografiasdondeseveaelDOT { get; set; }


        [JsonProperty("Fotografías donde se vea la matrícula del vehículo y daños neumáticos")]
        public List<FileUploadFileDto> Fotografiasdondesevealama { get; set; }


        /// <summary>
        /// Fotos is an independent list, distinct from every key that begins with Fotografía or
        /// Fotos donde.
        /// </summary>
        [JsonProperty("Fotos")]
        public List<FileUploadFileDto> Fotos { get; set; }


        [JsonProperty("Fotos donde se observen claramente los daños, marca y características de la maleta")]
        public List<FileUploadFileDto> Fotosdondeseobservenc { get; set; }


        [JsonProperty("Impuesto circulacion")]
        public List<FileUploadFileDto> Impuestocirculacion { get; set; }


        [JsonProperty("Informe de alta medica")]
        public List<FileUploadFileDto> Informedealtamedica { get; set; }


        [JsonProperty("Informe de ingreso hospitalario o informe médico que indique el diagnóstico concreto y antecedentes de la patología que motiva la cancelación")]
        public List<FileUploadFileDto> Informedeingresohospit { get; set; }


        /// <summary>
        /// The key uses a capital D, yet through the case-insensitive fallback an all-lowercase
        /// informe defuncion also binds here.
        /// </summary>
        [JsonProperty("Informe Defuncion")]
        public List<FileUploadFileDto> InformeDefuncion { get; set; }


        [JsonProperty("Informe médico donde conste el diagnóstico y tratamiento para establecer el carácter de la enfermedad que origina los gastos reclamados")]
        public List<FileUploadFileDto> Informemedicodondeconsteeldi { get; set; }


        [JsonProperty("Informe pericial")]
        public List<FileUploadFileDto> Informepericial { get; set; }


        [JsonProperty("Informe tecnico")]
        public List<FileUploadFileDto> Informetecnico { get; set; }


        [JsonProperty("Informes medicos de seguimiento")]
        public List<FileUploadFileDto> Informesmedicosdeseguimiento { get; set; }


        [JsonProperty("Informes médicos de urgencia")]
        public List<FileUploadFileDto> Informesmedicosdeurgencia { get; set; }


        [JsonProperty("Infrome bomberos")]
        public List<FileUploadFileDto> Infromebomberos { get; set; }


        /// <summary>
        /// The full stop inside the label does not end the key; it continues through the following
        /// sentence.
        /// </summary>
        [JsonProperty("Justificante de entrega del equipaje. Documento fecha de entrega o acreditación de la Cía transportista por escrito")]
        public List<FileUploadFileDto> Justificantedeentregadeleq { get; set; }


        [JsonProperty("Justificante de los gastos de transporte ocasionados por el regreso anticipado")]
        public List<FileUploadFileDto> Justificantedelosgastosd { get; set; }


        [JsonProperty("Justificante del alojamiento con la fecha prevista originalmente de salida así como la fecha real de salida")]
        public List<FileUploadFileDto> Justificantedelalojamientoc { get; set; }


        [JsonProperty("Justificante del pago realizado (comprobante de pago del banco; si se realizó en efectivo justificante del movimiento realizado en la cuenta)")]
        public List<FileUploadFileDto> Justificantedelpagorealiza { get; set; }


        [JsonProperty("Justificante emitido por la Compañía Aérea dando por extraviado definitivamente el equipaje pasados 30 días desde la fecha de demora")]
        public List<FileUploadFileDto> JustificanteemitidoporlaC { get; set; }


        [JsonProperty("Justificantes de viaje que muestren las fechas del mismo")]
        public List<FileUploadFileDto> Justificantesdeviajeque { get; set; }


        [JsonProperty("Liquidación de siniestro")]
        public List<FileUploadFileDto> Liquidaciondesiniestro { get; set; }


        [JsonProperty("Llaves originales")]
        public List<FileUploadFileDto> Llavesoriginales { get; set; }


        [JsonProperty("Nota de cargo")]
        public List<FileUploadFileDto> Notadecargo { get; set; }


        [JsonProperty("Orden entrada vehñiculo al taller")]
        public List<FileUploadFileDto> Ordenentradavehniculoaltaller { get; set; }


        [JsonProperty("Original de la factura de reparación de la maleta. Si es irreparable, certificado que acredite la imposibilidad de reparación")]
        public List<FileUploadFileDto> Originaldelafacturadere { get; set; }


        [JsonProperty("Original del Parte de Irregularidad de la demora del equipaje formulado ante la compañía transportista (P.I.R)")]
        public List<FileUploadFileDto> OriginaldelPartedeIr { get; set; }


        /// <summary>
        /// The C# name joins the two words, while the key keeps the space between them.
        /// </summary>
        [JsonProperty("Packing List")]
        public List<FileUploadFileDto> PackingList { get; set; }


        [JsonProperty("Permiso circulación")]
        public List<FileUploadFileDto> Permisocirculacion { get; set; }


        [JsonProperty("Permiso de conducir del trabajador")]
        public List<FileUploadFileDto> Permisodeconducirdeltrabajador { get; set; }


        [JsonProperty("Prescripcion")]
        public List<FileUploadFileDto> Prescripcion { get; set; }


        /// <summary>
        /// The bare Presupuesto key binds only here; the longer key below that starts with the same
        /// word is a different member.
        /// </summary>
        [JsonProperty("Presupuesto")]
        public List<FileUploadFileDto> Presupuesto { get; set; }


        [JsonProperty("Presupuesto reparación o sustitución rueda")]
        public List<FileUploadFileDto> Presupuestoreparacion { get; set; }


        [JsonProperty("Reclamación formal")]
        public List<FileUploadFileDto> Reclamacionformal { get; set; }


        [JsonProperty("Reembolso de tasas aéreas no utilizadas en caso de billetes de avión que no permitan el reembolso de la tarifa")]
        public List<FileUploadFileDto> Reembolsodetasasaereas { get; set; }


        [JsonProperty("Relación detallada de los objetos contenidos en la maleta que indique el valor aproximado de los mismos")]
        public List<FileUploadFileDto> Relaciondetalladadel { get; set; }


        [JsonProperty("Resolucion Inss")]
        public List<FileUploadFileDto> ResolucionInss { get; set; }


        [JsonProperty("Sanción recibida en domicilio")]
        public List<FileUploadFileDto> Sancionrecibidaendomicilio { get; set; }

        [JsonProperty("Sanciones que hayan implicado la pérdida de puntos")]
        public List<FileUploadFileDto> Sancionesquehayanimpl { get; set; }


        [JsonProperty("TC2 del trabajador que ha ocasionado los daños")]
        public List<FileUploadFileDto> TC2deltrabajadorquehaocasionadolosdanos { get; set; }

        [JsonProperty("Tickets o facturas originales de los gastos efectuados por la compra urgente de ropa y objetos de primera necesidad")]
        public List<FileUploadFileDto> Ticketsofacturasoriginalesd { get; set; }


        /// <summary>
        /// New labels follow the same shape: one attribute carrying the exact key and one list of
        /// FileUploadFileDto.
        /// </summary>
        [JsonProperty("Versión detallada del Asegurado")]
        public List<FileUploadFileDto> VersiondetalladadelAsegurado { get; set; }

    }
}
