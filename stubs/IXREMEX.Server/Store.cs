// Part of the stand-in for the insurer's servers: their data (clients, policies, receipts, claims,
// documents, permission requests, push devices and messages, operators and chats, branding styles),
// loaded from seed.json at start and kept in memory, and the rules each call applies to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Call;
using IXREMEX.Core.Dto.Document;
using IXREMEX.Core.Dto.OpeningSinister;
using IXREMEX.Core.Dto.Password;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Enums.Call;
using IXREMEX.Core.Enums.ConfigApp;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IXREMEX.Server
{
    public class Store
    {
        public double AppVersion { get; set; }
        public List<AppRow> Apps { get; set; }
        public List<StyleRow> Styles { get; set; }
        public string AboutUs { get; set; }
        public ContactDto Contact { get; set; }
        public Dictionary<string, List<string>> PostalCodes { get; set; }
        public List<TypologyRow> Typologies { get; set; }
        public List<DocumentFormDto> ClaimDocuments { get; set; }
        public List<DocumentSubtypeDto> OtherInsuranceTypes { get; set; }
        public List<ClientRow> Clients { get; set; }
        public List<RequestRow> Requests { get; set; }
        public List<OperatorRoleDto> Roles { get; set; }
        public List<OperatorRow> Operators { get; set; }
        public string TokApiKey { get; set; }

        // Requests from the web views (signing, card payment) by their token.
        private readonly Dictionary<string, (byte[] Pdf, string FileName, string Signer)> _signings = new();
        private readonly Dictionary<int, string> _payTokens = new();
        private int _nextId = 5000;

        public static Store Load(string seedFile)
        {
            var store = JsonConvert.DeserializeObject<Store>(System.IO.File.ReadAllText(seedFile));
            // Seed images are given as a colour; the stored image is a PNG of it.
            foreach (var image in store.Clients.SelectMany(c => c.Documents).SelectMany(d => d.Images))
                image.ImageBytes ??= Files.Png(image.Color, 32);
            return store;
        }

        public int NewId() => ++_nextId;

        public static T As<T>(object value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));

        public ClientRow Login(string nif, string password) =>
            Clients.FirstOrDefault(c => string.Equals(c.Nif, nif, StringComparison.OrdinalIgnoreCase) && c.Password == password);

        public AppRow App(string appId) => Apps.FirstOrDefault(a => a.AppId == appId) ?? Apps[0];

        public (ClientRow Client, PolicyRow Policy) PolicyByNumber(string poliza) =>
            Clients.SelectMany(c => c.Policies.Select(p => (c, p))).FirstOrDefault(x => x.p.Poliza == poliza);

        // ----- account -----

        public string RecoverPassword(string nif, string email)
        {
            var client = Clients.FirstOrDefault(c => string.Equals(c.Nif, nif, StringComparison.OrdinalIgnoreCase));
            if (client == null || !string.Equals(client.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase))
                return "El NIF y el correo electrónico no corresponden a ningún cliente.";
            client.Password = Convert.ToHexString(RandomNumberGenerator.GetBytes(4)).ToLowerInvariant();
            Files.Send("mail.jsonl", new { to = client.Email, date = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), subject = "Nueva contraseña", body = "Su nueva contraseña es " + client.Password });
            return "";
        }

        public ChangePassResponseEnum ChangePassword(ClientRow client, ChangePasswordDto dto)
        {
            if (dto.OldPassword != client.Password) return ChangePassResponseEnum.OldPassError;
            if (string.IsNullOrWhiteSpace(dto.NewPassword)) return ChangePassResponseEnum.NotSuccess;
            if (dto.NewPassword == dto.OldPassword) return ChangePassResponseEnum.RepeatOldPassword;
            client.Password = dto.NewPassword;
            return ChangePassResponseEnum.Ok;
        }

        public bool EditUserInfo(ClientRow client, UserInfoDto dto)
        {
            if (string.IsNullOrWhiteSpace(dto.CliName) || string.IsNullOrWhiteSpace(dto.CliEmail) || !dto.CliEmail.Contains('@')) return false;
            (client.Name, client.Surname1, client.Surname2, client.Address, client.Cp, client.City, client.Phone, client.Email, client.BankAccount) =
                (dto.CliName, dto.CliSurname1, dto.CliSurname2, dto.CliDir, dto.CliCp, dto.CliCity, dto.CliTlf, dto.CliEmail, dto.CliBankAccount);
            return true;
        }

        /// <summary>Sends the code by SMS to the phone the insurer has for the client; false if the phone differs.</summary>
        public bool SendSmsCode(ClientRow client, string phone)
        {
            string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());
            if (Digits(phone).Length == 0 || Digits(phone) != Digits(client.Phone)) return false;
            client.SmsCode = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
            Files.Send("sms.jsonl", new { address = client.Phone, date = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), body = "Codigo de verificacion " + client.SmsCode });
            return true;
        }

        public bool CheckSmsCode(ClientRow client, string code)
        {
            if (client.SmsCode == null || code?.Trim() != client.SmsCode) return false;
            client.Registered = true;
            client.SmsCode = null;
            return true;
        }

        // ----- push -----

        /// <summary>A push is sent (and listed in the client's notifications) only to a client with an enabled device.</summary>
        public void Notify(ClientRow client, string message)
        {
            if (client.Devices.Any(d => d.Enabled))
                client.PushMessages.Add(new PushUserInfoDto { Id = NewId(), PushMessage = message, SendDate = DateTime.Now });
        }

        public bool RegisterDevice(ClientRow client, PushRegisterDto dto)
        {
            if (dto.UserId != client.Id || string.IsNullOrEmpty(dto.DeviceId) || string.IsNullOrEmpty(dto.PushToken)) return false;
            client.Devices.RemoveAll(d => d.DeviceId == dto.DeviceId);
            client.Devices.Add(dto);
            return true;
        }

        public bool ChangeDeviceState(ClientRow client, PushChangeStateDto dto)
        {
            var device = client.Devices.FirstOrDefault(d => d.DeviceId == dto.DeviceId);
            if (dto.UserId != client.Id || device == null) return false;
            device.Enabled = dto.Enabled;
            return true;
        }

        // ----- policies -----

        public InsuranceDto PolicyDto(PolicyRow policy)
        {
            var dto = As<InsuranceDto>(policy);
            dto.PendientePago = policy.Receipts.Any(r => r.Estado == ReceiptRow.Pending);
            dto.FirmaDigital = policy.FirmaDigital && policy.SignedCopy == null;
            return dto;
        }

        public ReceiptDto ReceiptDto(PolicyRow policy, ReceiptRow receipt) => new ReceiptDto
        {
            Alias = policy.PolAlias, Riesgo = policy.Producto, Recibo = receipt.Recibo, Efecto = receipt.Efecto,
            Vencimiento = receipt.Vencimiento, Estado = receipt.Estado, Medio = receipt.Medio, Copia = receipt.Id,
            Pagar = receipt.Estado == ReceiptRow.Pending ? receipt.Id : (int?)null
        };

        public (PolicyRow Policy, ReceiptRow Receipt) Receipt(ClientRow client, int id) =>
            client.Policies.SelectMany(p => p.Receipts.Select(r => (p, r))).FirstOrDefault(x => x.r.Id == id);

        public byte[] ReceiptPdf(ClientRow client, PolicyRow policy, ReceiptRow receipt) => Files.Pdf(new[]
        {
            "Copia de recibo " + receipt.Recibo, "Poliza: " + policy.Poliza + " - " + policy.Producto, "Riesgo: " + policy.PolAlias,
            "Tomador: " + client.FullName + " (" + client.Nif + ")", "Efecto: " + receipt.Efecto.ToString("dd/MM/yyyy"),
            "Vencimiento: " + receipt.Vencimiento.ToString("dd/MM/yyyy"), "Importe: " + receipt.Importe.ToString("0.00", CultureInfo.InvariantCulture) + " EUR",
            "Estado: " + receipt.Estado, "Forma de pago: " + receipt.Medio
        });

        public byte[] PolicyPdf(ClientRow client, PolicyRow policy) => Files.Pdf(new[]
        {
            "Copia de poliza " + policy.Poliza, "Producto: " + policy.Producto, "Riesgo: " + policy.PolAlias,
            "Efecto: " + policy.PolPrimerEfecto.ToString("dd/MM/yyyy"), "Vencimiento: " + policy.PolFechaVencimiento.ToString("dd/MM/yyyy"),
            "Compania: " + policy.Cia, "El tomador: " + policy.Cia, "El asegurado: " + client.FullName + " (" + client.Nif + ")"
        });

        public PayReceiptDto PayReceipt(string baseUrl, ReceiptRow receipt)
        {
            var token = Guid.NewGuid().ToString("N");
            _payTokens[receipt.Id] = token;
            return new PayReceiptDto { Url = $"{baseUrl}tpv/{receipt.Id}?t={token}", UrlOk = baseUrl + "tpv/ok", UrlError = baseUrl + "tpv/ko" };
        }

        /// <summary>The card payment page's charge: only with the token handed out for that receipt.</summary>
        public bool Pay(int receiptId, string token)
        {
            if (!_payTokens.TryGetValue(receiptId, out var expected) || expected != token) return false;
            var (client, receipt) = Clients.SelectMany(c => c.Policies.SelectMany(p => p.Receipts.Select(r => (c, r)))).FirstOrDefault(x => x.r.Id == receiptId);
            if (receipt == null || receipt.Estado != ReceiptRow.Pending) return false;
            receipt.Estado = "Cobrado";
            receipt.Medio = "Tarjeta";
            _payTokens.Remove(receiptId);
            Notify(client, $"Recibo {receipt.Recibo} pagado con tarjeta");
            return true;
        }

        public bool AddIncidence(ClientRow client, RegisterIncidenceDto dto)
        {
            var policy = client.Policies.FirstOrDefault(p => p.Poliza == dto.NumPoliza);
            if (policy == null) return false;
            policy.Incidences.Add(dto);
            Notify(client, dto.AssistenceType == 1
                ? $"Asistencia solicitada para la poliza {policy.Poliza} en {dto.PositionGps}"
                : $"Aviso de siniestro recibido para la poliza {policy.Poliza}");
            return true;
        }

        /// <summary>A health authorisation or refund request on one of the client's health policies, with its photos.</summary>
        public bool AddHealthRequest(ClientRow client, AddInsuranceRequestDto dto)
        {
            var policy = client.Policies.FirstOrDefault(p => p.Poliza == dto.InsuranceId);
            var images = dto.ImageList?.Where(i => i.ImageBytes?.Length > 0).ToList() ?? new List<DocumentImageDto>();
            if (policy == null || dto.ClientId != client.Id || policy.InsuranceType != (int)InsuranceTypeEnum.Health
                || string.IsNullOrWhiteSpace(dto.Comment) || images.Count == 0) return false;
            var kind = dto.HealthRequestType == HealthRequestTypeEnum.Sinister ? "Reembolso" : "Autorizacion";
            var claim = new ClaimRow
            {
                Id = NewId(), Alias = kind + " - " + dto.UserValue, Ocurrencia = DateTime.Now, Apertura = DateTime.Now,
                Estado = "En tramite", Subestado = images.Count + " imagenes", Descripcion = dto.Comment, Lugar = dto.Localization
            };
            claim.Referencia = claim.Id.ToString();
            foreach (var image in images) claim.Files[image.ImageName ?? NewId().ToString()] = image.ImageBytes;
            policy.Claims.Add(claim);
            Notify(client, $"Solicitud de {kind.ToLowerInvariant()} {claim.Referencia} recibida");
            return true;
        }

        public bool UploadSignedCopy(ClientRow client, UploadCopyInsuranceDto dto)
        {
            var policy = client.Policies.FirstOrDefault(p => p.PolId == dto.PolId);
            var lines = Files.PdfLines(dto.FileBytes);
            if (policy == null || lines == null || !lines.Any(l => l.StartsWith("Firmado digitalmente"))) return false;
            policy.SignedCopy = dto.FileBytes;
            return true;
        }

        // ----- signing service -----

        /// <summary>Takes the PDF (URL-safe Base64 without padding) and, if the signer's text is in it, opens a signing page.</summary>
        public DigitalSignRespondeModel StartSigning(string baseUrl, IFormCollection form)
        {
            var doc = form["doc"].ToString().Replace('-', '+').Replace('_', '/');
            doc = doc.PadRight(doc.Length + (4 - doc.Length % 4) % 4, '=');
            byte[] pdf;
            try { pdf = Convert.FromBase64String(doc); } catch (FormatException) { return new DigitalSignRespondeModel(); }
            var signerText = form["clientTextToFind"].ToString();
            var signer = Files.PdfLines(pdf)?.FirstOrDefault(l => signerText.Length > 0 && l.StartsWith(signerText));
            if (signer == null) return new DigitalSignRespondeModel();
            var token = Guid.NewGuid().ToString("N");
            _signings[token] = (pdf, form["fileName"].ToString(), signer);
            return new DigitalSignRespondeModel { Status = true, Link = $"{baseUrl}sureact/sign/{token}" };
        }

        public (byte[] Pdf, string FileName, string Signer)? Signing(string token) =>
            _signings.TryGetValue(token, out var signing) ? signing : null;

        public byte[] Sign(string token)
        {
            if (!_signings.TryGetValue(token, out var signing)) return null;
            var lines = Files.PdfLines(signing.Pdf);
            lines.Add("Firmado digitalmente por " + signing.Signer.Substring(signing.Signer.IndexOf(':') + 1).Trim() + " el " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
            lines.Add("Huella SHA-256: " + Convert.ToHexString(SHA256.HashData(signing.Pdf)));
            return Files.Pdf(lines);
        }

        // ----- documents -----

        public bool AddDocument(ClientRow client, DocumentDto dto)
        {
            var images = dto.Images?.Where(i => i.ImageBytes?.Length > 0).ToList() ?? new List<DocumentImageDto>();
            if (images.Count == 0 || string.IsNullOrWhiteSpace(dto.Description)) return false;
            if (dto.DocumentType == DocumentTypeEnum.Others && !OtherInsuranceTypes.Any(t => t.Subtype == dto.Subtype)) return false;
            client.Documents.Add(new DocumentRow
            {
                Id = NewId(), DocumentType = dto.DocumentType, Description = dto.Description,
                Subtype = dto.DocumentType == DocumentTypeEnum.Others ? dto.Subtype : null,
                Images = images.Select(i => new DocumentImageRow { Id = NewId(), ImageName = i.ImageName, ImageBytes = i.ImageBytes }).ToList()
            });
            return true;
        }

        public bool DeleteDocument(ClientRow client, DocumentDto dto) => client.Documents.RemoveAll(d => d.Id == dto.Id) > 0;

        // ----- permission requests -----

        public UserRequestsDto RequestsOf(ClientRow client)
        {
            UserRequestDataDto Dto(RequestRow r, int other) => new UserRequestDataDto
            {
                ClientIdOrigin = r.Origin, ClientIdDestination = r.Destination, StateId = r.State, DateSolicitud = r.DateSolicitud,
                DateAceptacion = r.DateAceptacion, DateAnulacion = r.DateAnulacion, UserData = Clients.First(c => c.Id == other).ClientDto()
            };
            return new UserRequestsDto
            {
                RequestsSended = Requests.Where(r => r.Origin == client.Id).Select(r => Dto(r, r.Destination)).ToList(),
                RequestsRecieved = Requests.Where(r => r.Destination == client.Id).Select(r => Dto(r, r.Origin)).ToList()
            };
        }

        public AddRequestResponseEnum AddRequest(ClientRow client, string dni)
        {
            var other = Clients.FirstOrDefault(c => string.Equals(c.Nif, dni?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (other == null) return AddRequestResponseEnum.NotFoundUser;
            if (other == client) return AddRequestResponseEnum.SameUser;
            if (Requests.Any(r => r.Origin == client.Id && r.Destination == other.Id && r.State != RequestStateEnum.Declined)) return AddRequestResponseEnum.Already;
            Requests.RemoveAll(r => r.Origin == client.Id && r.Destination == other.Id);
            Requests.Add(new RequestRow { Origin = client.Id, Destination = other.Id, State = RequestRow.Pending, DateSolicitud = DateTime.Now });
            Notify(other, client.FullName + " le ha enviado una solicitud de permiso");
            return AddRequestResponseEnum.Done;
        }

        /// <summary>The receiver accepts or declines; either side may decline (cancel) an accepted one.</summary>
        public bool UpdateRequest(ClientRow client, UpdateRequestDto dto)
        {
            var request = Requests.FirstOrDefault(r => r.Origin == dto.CliIdOrigin && r.Destination == dto.CliIdDestination);
            if (request == null || (client.Id != request.Destination && !(client.Id == request.Origin && dto.NewState == RequestStateEnum.Declined))) return false;
            request.State = dto.NewState;
            if (dto.NewState == RequestStateEnum.Accepted) request.DateAceptacion = DateTime.Now; else request.DateAnulacion = DateTime.Now;
            Notify(Clients.First(c => c.Id == request.Origin), $"{Clients.First(c => c.Id == request.Destination).FullName} ha {(dto.NewState == RequestStateEnum.Accepted ? "aceptado" : "rechazado")} la solicitud de permiso");
            return true;
        }

        // ----- operators and chat -----

        public List<OperatorRoleDto> RolesWithStatus()
        {
            OperatorStatusEnum StatusOf(int role, ConnectionTypeEnum type)
            {
                var statuses = Operators.Where(o => o.RoleId == role && o.Channels.Contains(type)).Select(o => o.Status).ToList();
                return statuses.Contains(OperatorStatusEnum.Available) ? OperatorStatusEnum.Available
                    : statuses.Contains(OperatorStatusEnum.ConnectionPossible) ? OperatorStatusEnum.ConnectionPossible : OperatorStatusEnum.Busy;
            }
            return Roles.Select(r => new OperatorRoleDto { Id = r.Id, Name = r.Name, StatusChat = StatusOf(r.Id, ConnectionTypeEnum.CHAT), StatusVideo = StatusOf(r.Id, ConnectionTypeEnum.VIDEO) }).ToList();
        }

        /// <summary>Gives the client a free operator of the role for the connection; null when there is none.</summary>
        public OperatorDto TakeOperator(ClientRow client, AppRow app, GetOperatorDto dto)
        {
            var role = Roles.FirstOrDefault(r => r.Id == dto.OperatorRoleModel?.Id);
            var op = Operators.FirstOrDefault(o => o.RoleId == role?.Id && o.Channels.Contains(dto.ConnectionType) && o.Status == OperatorStatusEnum.Available);
            if (op == null) return null;
            op.Status = OperatorStatusEnum.Busy;
            op.SessionId = Guid.NewGuid().ToString("N");
            op.ClientId = client.Id;
            if (dto.ConnectionType == ConnectionTypeEnum.CHAT)
                client.Conversations.Add(new ChatConversationExtDto
                {
                    Id = NewId(), AppId = app.Id, AppName = app.Description, ClientId = client.Id, ClientName = client.FullName, OperatorId = op.Id,
                    RolId = role.Id, RolName = role.Name, CreationDate = DateTime.Now, ChatMessages = new List<ChatMsgDto>()
                });
            return As<OperatorDto>(op);
        }

        public TokSessionDto SessionToken(ClientRow client, int operatorId)
        {
            var op = Operators.FirstOrDefault(o => o.Id == operatorId && o.ClientId == client.Id && o.SessionId != null);
            if (op == null) return null;
            var data = $"session_id={op.SessionId}&create_time={DateTimeOffset.UtcNow.ToUnixTimeSeconds()}&role=publisher&connection_data=client:{client.Id}";
            var signature = Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(TokApiKey), Encoding.UTF8.GetBytes(data)));
            return new TokSessionDto
            {
                Id = op.SessionId, ApiKey = TokApiKey, Location = "127.0.0.1", ArchiveModeManual = false, Routed = true,
                Token = "T1==" + Convert.ToBase64String(Encoding.UTF8.GetBytes($"partner_id={TokApiKey}&sig={signature}:{data}"))
            };
        }

        // ----- claims services -----

        public FormaBaseDataResultDto CheckDniPoliza(FormBaseDataDto dto)
        {
            var (client, policy) = PolicyByNumber(dto.poliza);
            if (policy == null || !string.Equals(client.Nif, dto.nif, StringComparison.OrdinalIgnoreCase)) return new FormaBaseDataResultDto();
            return new FormaBaseDataResultDto
            {
                status = true,
                data = new FormaBaseDataResultInfoDto { POL_Id = policy.PolId, Poliza = policy.Poliza, Ramo = policy.Ramo, Cia = policy.Cia, NIF = client.Nif, grm_id = policy.GrmId, Tipo_riesgo = policy.TipoRiesgo, Riesgo = policy.PolAlias }
            };
        }

        public OpeningSinisterAutoDataResultDto CheckParams(OpeningSinisterAutoDataDto dto)
        {
            var (client, policy) = PolicyByNumber(dto.poliza);
            if (policy == null || policy.PolAlias != dto.matricula || !string.Equals(client.Nif, dto.nifTomador, StringComparison.OrdinalIgnoreCase))
                return new OpeningSinisterAutoDataResultDto();
            return new OpeningSinisterAutoDataResultDto
            {
                status = true,
                data = new OpeningSinisterAutoDataInfoDto { POL_Id = policy.PolId, Pol_oficode = policy.OfiCode, Poliza = policy.Poliza, Ramo = policy.Ramo, Cia = policy.Cia, NIF = client.Nif, grm_id = policy.GrmId, Tipo_riesgo = policy.TipoRiesgo, Riesgo = policy.PolAlias }
            };
        }

        /// <summary>Checks a claim's typology, cause, date and address against the policy; the error text, or null.</summary>
        private string CheckClaim(PolicyRow policy, string typology, string cause, string date, string cp, string city)
        {
            var typologyRow = Typologies.FirstOrDefault(t => t.GrmId == policy.GrmId && t.tps_codigo == typology);
            if (typologyRow == null) return "Tipologia de siniestro no valida para la poliza";
            if (cause != null && cause != "null" && cause != "-1" && !typologyRow.Causes.Any(c => c.csn_id.ToString() == cause)) return "Causa de siniestro no valida";
            if (!DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var when) || when.Date > DateTime.Today) return "Fecha de ocurrencia no valida";
            if (cp == null || !PostalCodes.TryGetValue(cp, out var cities) || !cities.Contains(city)) return "Codigo postal o poblacion no validos";
            return null;
        }

        private ClaimRow OpenClaim(ClientRow client, PolicyRow policy, string date, string address, string cp, string city, string circumstances, object form)
        {
            DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var when);
            var claim = new ClaimRow
            {
                Id = NewId(), Alias = policy.PolAlias, Ocurrencia = when, Apertura = DateTime.Now, Estado = "Abierto",
                Subestado = "Pendiente de documentacion", Descripcion = circumstances, Lugar = $"{address}, {cp} {city}", Form = JObject.FromObject(form)
            };
            claim.Referencia = claim.Id.ToString();
            policy.Claims.Add(claim);
            Notify(client, $"Siniestro {claim.Referencia} abierto en la poliza {policy.Poliza}");
            return claim;
        }

        public SaveSinisterResultDto SaveCompanyClaim(ClientRow caller, OpeningSinisterCompanyDto dto)
        {
            var (client, policy) = PolicyByNumber(dto.poliza);
            if (policy == null || client != caller || !string.Equals(client.Nif, dto.nif, StringComparison.OrdinalIgnoreCase))
                return new SaveSinisterResultDto { message = "La poliza no corresponde al NIF indicado" };
            var error = CheckClaim(policy, dto.tipologiaSiniestro, dto.causaSiniestro, dto.fecha, dto.cp, dto.poblacion)
                ?? (dto.perjudicados?.Any(p => string.IsNullOrWhiteSpace(p.nombre)) == true ? "Falta el nombre de un perjudicado" : null);
            if (error != null) return new SaveSinisterResultDto { message = error };
            var claim = OpenClaim(client, policy, dto.fecha, dto.dirPerjudicado, dto.cp, dto.poblacion, dto.circunstancias, dto);
            return new SaveSinisterResultDto { status = true, data = claim.Id, message = "Siniestro " + claim.Referencia };
        }

        public OpeningSinisterAutoResultDto SaveAutoClaim(ClientRow caller, OpeningSinisterAutoDto dto)
        {
            var (client, policy) = PolicyByNumber(dto.poliza);
            if (policy == null || client != caller || policy.PolId != dto.pol_id || policy.PolAlias != dto.matricula
                || !string.Equals(client.Nif, dto.nifTomador, StringComparison.OrdinalIgnoreCase))
                return new OpeningSinisterAutoResultDto { message = "Los datos de poliza, matricula y tomador no coinciden" };
            var error = CheckClaim(policy, dto.tipologiaSiniestro, dto.causaSiniestro, dto.fecha, dto.cp, dto.poblacion)
                ?? (dto.contrario == "1" && dto.contrarios?.Any() != true ? "Faltan los datos del contrario" : null);
            if (error != null) return new OpeningSinisterAutoResultDto { message = error };
            var claim = OpenClaim(client, policy, dto.fecha, dto.dirPerjudicado, dto.cp, dto.poblacion, dto.circunstancias, dto);
            return new OpeningSinisterAutoResultDto { status = true, data = claim.Id, message = "Siniestro " + claim.Referencia };
        }

        public ClaimRow Claim(ClientRow client, int id) => client.Policies.SelectMany(p => p.Claims).FirstOrDefault(c => c.Id == id);

        public UploadFileResultDto UploadFile(ClientRow client, string baseUrl, JObject body)
        {
            var claim = Claim(client, body.Value<int>("sin_id"));
            var bytes = body["select_file"]?.Type == JTokenType.String ? Convert.FromBase64String(body.Value<string>("select_file")) : null;
            if (claim == null || bytes == null || bytes.Length == 0) return new UploadFileResultDto();
            var name = $"{claim.Id}-{claim.Files.Count + 1}.{body.Value<string>("file_extension")}";
            claim.Files[name] = bytes;
            return new UploadFileResultDto { status = true, new_name = name, url = baseUrl + "sinisters/files/" + name };
        }

        /// <summary>Links the uploaded files to the claim under their document types.</summary>
        public FilesUploadResultDto SaveFiles(ClientRow client, JObject body)
        {
            var data = body["data"] as JObject;
            var claim = Claim(client, data?.Value<int>("sin_id") ?? 0);
            if (claim == null) return new FilesUploadResultDto();
            var linked = data.Properties().Where(p => p.Value is JArray).SelectMany(p => p.Value.Select(f => (Doc: p.Name, File: f.Value<string>("new_name")))).ToList();
            if (linked.Any(l => !claim.Files.ContainsKey(l.File ?? ""))) return new FilesUploadResultDto();
            foreach (var (doc, file) in linked) claim.Documents[file] = doc;
            if (claim.Documents.Count > 0) claim.Subestado = "Documentacion recibida";
            return new FilesUploadResultDto { status = true };
        }
    }

    public class AppRow : ApplicationDto
    {
        public ContactStatusEnum ContactStatus { get; set; }
        public string UrlChat { get; set; }
    }

    public class StyleRow
    {
        public string Key { get; set; }
        public double Version { get; set; }
        public string VideoUrl { get; set; }
        public Dictionary<string, string> Colors { get; set; }
        /// <summary>Image key to the colour of the PNG made for it.</summary>
        public Dictionary<string, string> Images { get; set; }
        public List<StyleTypeRow> InsuranceTypes { get; set; }

        /// <summary>The style for a screen whose larger side is screenSize pixels: images are a twentieth of it.</summary>
        public UserStyleDto ToDto(int screenSize)
        {
            var side = Math.Clamp(screenSize / 20, 16, 128);
            return new UserStyleDto
            {
                Key = Key, Version = Version, VideoUrl = VideoUrl,
                Colors = Colors.Select(c => new KeyValueDto { Key = c.Key, Value = c.Value }).ToList(),
                Images = Images.Select(i => new ImageStyleDto { ImageKey = i.Key, ImageByte = Files.Png(i.Value, side) }).ToList(),
                InsuranceTypes = InsuranceTypes.Select(t => new InsuranceStyleTypeDto
                {
                    TypeKey = t.TypeKey,
                    Options = t.Options.Select(o => new OptionStyleDto { ImageKey = o.ImageKey, Text = o.Text, ImageByte = Files.Png(o.Color, side) }).ToList()
                }).ToList()
            };
        }
    }

    public class StyleTypeRow
    {
        public string TypeKey { get; set; }
        public List<StyleOptionRow> Options { get; set; }
    }

    public class StyleOptionRow
    {
        public string ImageKey { get; set; }
        public string Color { get; set; }
        public string Text { get; set; }
    }

    public class TypologyRow : SinisterTypologyDto
    {
        public int GrmId { get; set; }
        public List<SinisterCauseDto> Causes { get; set; }
    }

    public class ClientRow
    {
        public int Id { get; set; }
        public string Nif { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Surname1 { get; set; }
        public string Surname2 { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Cp { get; set; }
        public string City { get; set; }
        public string BankAccount { get; set; }
        public bool Registered { get; set; }
        public string Style { get; set; }
        public List<PolicyRow> Policies { get; set; } = new();
        public List<DocumentRow> Documents { get; set; } = new();
        public List<PushUserInfoDto> PushMessages { get; set; } = new();
        public List<ChatConversationExtDto> Conversations { get; set; } = new();
        public List<PushRegisterDto> Devices { get; set; } = new();
        [JsonIgnore] public string SmsCode { get; set; }

        public string FullName => $"{Name} {Surname1} {Surname2}".Trim();
        public ClientDto ClientDto() => new ClientDto { ClientId = Id, Dni = Nif, Name = Name, Surname1 = Surname1, Surname2 = Surname2 };
        public UserDto UserDto() => new UserDto { UserId = Id, Nif = Nif, Name = Name, Surname = Surname1, Surname2 = Surname2, Registered = Registered, UserStyle = Style };
        public UserInfoDto UserInfoDto() => new UserInfoDto
        {
            CliName = Name, CliSurname1 = Surname1, CliSurname2 = Surname2, CliDir = Address, CliCp = Cp, CliCity = City,
            CliTlf = Phone, CliEmail = Email, CliBankAccount = BankAccount
        };
    }

    public class PolicyRow : InsuranceDto
    {
        public int GrmId { get; set; }
        public string Ramo { get; set; }
        public string Cia { get; set; }
        public string TipoRiesgo { get; set; }
        public int OfiCode { get; set; }
        public List<ReceiptRow> Receipts { get; set; } = new();
        public List<ClaimRow> Claims { get; set; } = new();
        public List<RegisterIncidenceDto> Incidences { get; set; } = new();
        public byte[] SignedCopy { get; set; }
    }

    public class ReceiptRow
    {
        public const string Pending = "Pendiente";
        public int Id { get; set; }
        public string Recibo { get; set; }
        public DateTime Efecto { get; set; }
        public DateTime Vencimiento { get; set; }
        public decimal Importe { get; set; }
        public string Estado { get; set; }
        public string Medio { get; set; }
    }

    public class ClaimRow : SinisterDto
    {
        public int Id { get; set; }
        public JObject Form { get; set; }
        /// <summary>Uploaded files by their stored name, and the document type each was filed under.</summary>
        public Dictionary<string, byte[]> Files { get; set; } = new();
        public Dictionary<string, string> Documents { get; set; } = new();
    }

    public class DocumentRow : DocumentDto
    {
        public new List<DocumentImageRow> Images { get; set; } = new();
    }

    public class DocumentImageRow : DocumentImageDto
    {
        public string Color { get; set; }
    }

    public class RequestRow
    {
        /// <summary>Sent and not yet answered: a state the app's enum does not name, so it offers both accept and deny.</summary>
        public const RequestStateEnum Pending = (RequestStateEnum)2;
        public int Origin { get; set; }
        public int Destination { get; set; }
        public RequestStateEnum State { get; set; }
        public DateTime? DateSolicitud { get; set; }
        public DateTime? DateAceptacion { get; set; }
        public DateTime? DateAnulacion { get; set; }
    }

    public class OperatorRow : OperatorDto
    {
        public int RoleId { get; set; }
        public List<ConnectionTypeEnum> Channels { get; set; }
        [JsonIgnore] public int ClientId { get; set; }
    }
}
