// Stand-in for the insurer's servers the app talks to: the REST backend (BackendUri, api/...), the claims
// services (SinistersCompaniesUri = sinisters/companies/, SinistersAutosUri = sinisters/autos/), the signing
// service whose URL api/getsureacturl gives (sureact/...) and the card payment page (tpv/...).
// State lives in memory, loaded from seed.json; SMS and e-mails go to the outbox folder (see Files.Outbox).
// Start: dotnet run --project stubs/IXREMEX.Server -- --urls http://127.0.0.1:5080
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Call;
using IXREMEX.Core.Dto.ConfigApp;
using IXREMEX.Core.Dto.Document;
using IXREMEX.Core.Dto.OpeningSinister;
using IXREMEX.Core.Dto.Password;
using IXREMEX.Core.Enums;
using IXREMEX.Server;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

ServerApp.Create(args).Run();

namespace IXREMEX.Server
{
    public static class ServerApp
    {
        // Calls the app makes before anyone signs in, and the pages its web views open.
        private static readonly string[] OpenPaths = { "/api/getappversion", "/api/getappurlenvironment", "/api/recoverpassword", "/sureact/", "/tpv/" };

        public static WebApplication Create(string[] args, string seedFile = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
            var app = builder.Build();
            var store = Store.Load(seedFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            var gate = new SemaphoreSlim(1);

            // One call at a time over the store; Basic credentials (NIF:password) on every call but the open ones.
            app.Use(async (ctx, next) =>
            {
                await gate.WaitAsync();
                try
                {
                    var path = ctx.Request.Path.Value ?? "";
                    if (!OpenPaths.Any(p => path.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
                    {
                        var client = Credentials(ctx.Request.Headers.Authorization.ToString(), store);
                        if (client == null)
                        {
                            ctx.Response.StatusCode = 401;
                            ctx.Response.Headers.WWWAuthenticate = "Basic realm=\"IXREMEX\"";
                            return;
                        }
                        ctx.Items["client"] = client;
                    }
                    await next();
                }
                finally { gate.Release(); }
            });

            // ----- account -----
            app.MapGet("api/user/me", (HttpContext c) => Json(Me(c).UserDto()));
            app.MapGet("api/getappversion", () => Json(store.AppVersion));
            app.MapGet("api/getappurlenvironment", (HttpContext c) => Json(Base(c)));
            app.MapGet("api/getsureacturl", (HttpContext c) => Json(Base(c) + "sureact/sign"));
            app.MapGet("api/getstyleversion", (HttpContext c) => Json(store.Styles.FirstOrDefault(s => s.Key == Me(c).Style)?.Version ?? 0));
            app.MapGet("api/getstyle/{style}/{screenSize:int}", (string style, int screenSize) =>
                store.Styles.FirstOrDefault(s => s.Key == style) is { } row ? Json(row.ToDto(screenSize)) : Results.NotFound());
            app.MapGet("api/recoverpassword", (string userNif, string userEmail) => Json(store.RecoverPassword(userNif, userEmail)));
            app.MapGet("api/userinfo/me", (HttpContext c) => Json(Me(c).UserInfoDto()));
            app.MapPost("api/userinfo/edit", async Task<IResult> (HttpContext c) => Json(store.EditUserInfo(Me(c), await Body<UserInfoDto>(c))));
            app.MapPost("api/user/changepassword", async Task<IResult> (HttpContext c) =>
                Json(new ChangePasswordResponseDto { ResponseType = store.ChangePassword(Me(c), await Body<ChangePasswordDto>(c)) }));
            app.MapPost("api/user/register", async Task<IResult> (HttpContext c) =>
                store.SendSmsCode(Me(c), (await Body<RegisterDto>(c)).UserTelf) ? Json(true) : Results.NotFound());
            app.MapPost("api/user/registersms", async Task<IResult> (HttpContext c) =>
                store.CheckSmsCode(Me(c), (await Body<RegisterSmsDto>(c)).SmsCode) ? Json(true) : Results.NotFound());
            app.MapGet("api/user/getappdata", (HttpContext c) => Json(Store.As<ApplicationDto>(store.App(c.Request.Headers["AppId"]))));
            app.MapGet("api/ConfigApp/GetConfigContactApp", (HttpContext c) =>
            {
                var appRow = store.App(c.Request.Headers["AppId"]);
                return Json(new ConfigContactDto { Status = appRow.ContactStatus, UrlChat = appRow.UrlChat });
            });
            app.MapGet("api/about", () => Json(store.AboutUs));
            app.MapGet("api/contactinfo", () => Json(store.Contact));

            // ----- push -----
            app.MapPost("api/push/register", async Task<IResult> (HttpContext c) => Json(store.RegisterDevice(Me(c), await Body<PushRegisterDto>(c))));
            app.MapPost("api/push/changestate", async Task<IResult> (HttpContext c) =>
                store.ChangeDeviceState(Me(c), await Body<PushChangeStateDto>(c)) ? Json(true) : Results.NotFound());
            app.MapGet("api/user/pushinfo", (HttpContext c) => Json(Me(c).PushMessages.OrderByDescending(m => m.SendDate)));

            // ----- policies -----
            app.MapGet("api/insurance/me", (HttpContext c) => Json(Me(c).Policies.Select(store.PolicyDto)));
            app.MapGet("api/insurance/receipts/{polId:int}", (HttpContext c, int polId) =>
                Policy(c, polId) is { } p ? Json(p.Receipts.OrderByDescending(r => r.Efecto).Select(r => store.ReceiptDto(p, r))) : Results.NotFound());
            app.MapGet("api/insurance/sinisters/{polId:int}", (HttpContext c, int polId) =>
                Policy(c, polId) is { } p ? Json(p.Claims.OrderByDescending(s => s.Apertura).Select(Store.As<SinisterDto>)) : Results.NotFound());
            app.MapGet("api/insurance/payreceipt/{recId:int}", (HttpContext c, int recId) =>
                store.Receipt(Me(c), recId) is { Receipt: { Estado: ReceiptRow.Pending } r } ? Json(store.PayReceipt(Base(c), r)) : Results.NotFound());
            app.MapGet("api/insurance/getcopyreceipt/{recId:int}", (HttpContext c, int recId) =>
                store.Receipt(Me(c), recId) is { Receipt: { } r, Policy: var p } ? Json(store.ReceiptPdf(Me(c), p, r)) : Results.NotFound());
            app.MapGet("api/insurance/getcopy/{polId:int}", (HttpContext c, int polId) =>
                Policy(c, polId) is { } p ? Json(new GetCopyReceiptDto { IsSigned = p.SignedCopy != null, File = p.SignedCopy ?? store.PolicyPdf(Me(c), p) }) : Results.NotFound());
            app.MapPost("api/insurance/uploadcopysigned", async Task<IResult> (HttpContext c) => Json(store.UploadSignedCopy(Me(c), await Body<UploadCopyInsuranceDto>(c))));
            app.MapPost("api/insurance/addincidence", async Task<IResult> (HttpContext c) =>
                store.AddIncidence(Me(c), await Body<RegisterIncidenceDto>(c)) ? Json(true) : Results.NotFound());
            app.MapPost("api/insurance/addhealthrequest", async Task<IResult> (HttpContext c) => Json(store.AddHealthRequest(Me(c), await Body<AddInsuranceRequestDto>(c))));
            app.MapGet("api/polizaBasicData/get/{poliza}", (HttpContext c, string poliza) => Json(Me(c).Policies.Where(p => p.Poliza == poliza).Select(p =>
                new InsuranceBasicDataDto { PolId = p.PolId, Poliza = p.Poliza, Ramo = p.Ramo, Cia = p.Cia, NIF = Me(c).Nif, GrmId = p.GrmId, TipoRiesgo = p.TipoRiesgo, Riesgo = p.PolAlias, Name = Me(c).FullName, Telf = Me(c).Phone })));

            // ----- documents -----
            app.MapGet("api/documents/me", (HttpContext c) => Json(Store.As<DocumentDto[]>(Me(c).Documents)));
            app.MapGet("api/documents/me/{docType:int}", (HttpContext c, int docType) =>
                Json(Store.As<DocumentDto[]>(Me(c).Documents.Where(d => (int)d.DocumentType == docType))));
            app.MapPost("api/documents/add", async Task<IResult> (HttpContext c) => Json(store.AddDocument(Me(c), await Body<DocumentDto>(c))));
            app.MapPost("api/documents/delete", async Task<IResult> (HttpContext c) => Json(store.DeleteDocument(Me(c), await Body<DocumentDto>(c))));
            app.MapGet("api/documents/image/{id:int}", (HttpContext c, int id) =>
                Me(c).Documents.SelectMany(d => d.Images).FirstOrDefault(i => i.Id == id) is { } i ? Json(i.ImageBytes) : Results.NotFound());
            app.MapGet("api/insurance/getotherinsurancetypes", () => Json(store.OtherInsuranceTypes));

            // ----- permission requests -----
            app.MapGet("api/user/requests", (HttpContext c) => Json(store.RequestsOf(Me(c))));
            app.MapPost("api/user/addrequest", async Task<IResult> (HttpContext c) =>
                Json(new AddRequestResponseDto { ResponseCode = store.AddRequest(Me(c), (await Body<AddRequestDto>(c)).Dni) }));
            app.MapPost("api/user/updaterequest", async Task<IResult> (HttpContext c) => Json(store.UpdateRequest(Me(c), await Body<UpdateRequestDto>(c))));

            // ----- operators, video and chat -----
            app.MapGet("api/operator/getoperators", () => Json(store.RolesWithStatus()));
            app.MapPost("api/operator/getavailable", async Task<IResult> (HttpContext c) =>
                Json(store.TakeOperator(Me(c), store.App(c.Request.Headers["AppId"]), await Body<GetOperatorDto>(c))));
            app.MapGet("api/sessiontoken/{id:int}", (HttpContext c, int id) => store.SessionToken(Me(c), id) is { } t ? Json(t) : Results.NotFound());
            app.MapGet("api/chat/client/all", (HttpContext c) => Json(Me(c).Conversations.OrderByDescending(v => v.CreationDate)));
            app.MapPost("api/chat/getbyrol", async Task<IResult> (HttpContext c) =>
            {
                var role = await Body<OperatorRoleDto>(c);
                return Json(Me(c).Conversations.Where(v => v.RolId == role.Id).OrderByDescending(v => v.CreationDate));
            });

            // ----- claims services -----
            app.MapPost("sinisters/companies/checkDNIPoliza", async Task<IResult> (HttpContext c) => Json(store.CheckDniPoliza(await Body<FormBaseDataDto>(c))));
            app.MapPost("sinisters/companies/tipologiaSiniestros", async Task<IResult> (HttpContext c) =>
            {
                var grm = (await Body<GrmIdDto>(c)).grm_id;
                var list = store.Typologies.Where(t => t.GrmId == grm).Select(Store.As<SinisterTypologyDto>).ToList();
                return Json(new SinisterTypologyDataDto { status = list.Count > 0, data = list });
            });
            app.MapPost("sinisters/autos/causaSiniestros", async Task<IResult> (HttpContext c) =>
            {
                var code = (await Body<SinisterTypologyForCauseDto>(c)).tps_codigo;
                var causes = store.Typologies.FirstOrDefault(t => t.tps_codigo == code)?.Causes;
                return Json(new SinisterCauseDataDto { status = causes != null, data = causes });
            });
            app.MapPost("sinisters/companies/checkCP", async Task<IResult> (HttpContext c) =>
                Json(store.PostalCodes.TryGetValue((await Body<PostalCodeDto>(c)).cp ?? "", out var cities)
                    ? new CityFromPostalCodeDto { status = true, data = cities } : new CityFromPostalCodeDto()));
            app.MapPost("sinisters/companies/getDocuments", () => Json(new DocumentsFormDto { status = true, data = store.ClaimDocuments }));
            app.MapPost("sinisters/companies/grabar_siniestro", async Task<IResult> (HttpContext c) => Json(store.SaveCompanyClaim(Me(c), await Body<OpeningSinisterCompanyDto>(c))));
            app.MapPost("sinisters/autos/checkParams", async Task<IResult> (HttpContext c) => Json(store.CheckParams(await Body<OpeningSinisterAutoDataDto>(c))));
            app.MapPost("sinisters/autos/grabar_siniestro", async Task<IResult> (HttpContext c) => Json(store.SaveAutoClaim(Me(c), await Body<OpeningSinisterAutoDto>(c))));
            app.MapPost("sinisters/companies/uploadFileRaw", async Task<IResult> (HttpContext c) => Json(store.UploadFile(Me(c), Base(c), await Body<JObject>(c))));
            app.MapPost("sinisters/{service:regex(^(companies|autos)$)}/cargarFicheros", async Task<IResult> (HttpContext c) => Json(store.SaveFiles(Me(c), await Body<JObject>(c))));
            app.MapGet("sinisters/files/{name}", (HttpContext c, string name) =>
                Me(c).Policies.SelectMany(p => p.Claims).Select(s => s.Files.GetValueOrDefault(name)).FirstOrDefault(f => f != null) is { } f
                    ? Results.Bytes(f, "application/octet-stream") : Results.NotFound());

            // ----- signing service -----
            app.MapPost("sureact/sign", async Task<IResult> (HttpContext c) => Json(store.StartSigning(Base(c), await c.Request.ReadFormAsync())));
            app.MapGet("sureact/sign/{token}", (string token) => store.Signing(token) is { } s
                ? Html($"<h1>Firma de {Enc(s.FileName)}</h1><pre>{Enc(string.Join("\n", Files.PdfLines(s.Pdf)))}</pre>" +
                       $"<p>{Enc(s.Signer)}</p><a href=\"/sureact/sign/{token}/[Firmado]{Uri.EscapeDataString(s.FileName)}\">Firmar</a>")
                : Results.NotFound());
            app.MapGet("sureact/sign/{token}/{**file}", (HttpContext c, string token) =>
                Uri.UnescapeDataString(c.Request.Path).Contains("[Firmado]") && store.Sign(token) is { } pdf ? Results.Bytes(pdf, "application/pdf") : Results.NotFound());

            // ----- card payment page -----
            app.MapGet("tpv/{id:int}", (int id, string t) => Html($"<h1>Pago del recibo</h1><a href=\"/tpv/{id}/pay?t={Enc(t)}\">Pagar</a> <a href=\"/tpv/ko\">Cancelar</a>"));
            app.MapGet("tpv/{id:int}/pay", (HttpContext c, int id, string t) => Results.Redirect(Base(c) + (store.Pay(id, t) ? "tpv/ok" : "tpv/ko")));
            app.MapGet("tpv/ok", () => Html("<h1>Pago realizado</h1>"));
            app.MapGet("tpv/ko", () => Html("<h1>Pago no realizado</h1>"));
            return app;
        }

        private static ClientRow Credentials(string header, Store store)
        {
            if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                var colon = pair.IndexOf(':');
                return colon < 0 ? null : store.Login(pair.Substring(0, colon), pair.Substring(colon + 1));
            }
            catch (FormatException) { return null; }
        }

        private static ClientRow Me(HttpContext c) => (ClientRow)c.Items["client"];
        private static PolicyRow Policy(HttpContext c, int polId) => Me(c).Policies.FirstOrDefault(p => p.PolId == polId);
        private static string Base(HttpContext c) => $"{c.Request.Scheme}://{c.Request.Host}/";
        private static string Enc(string text) => WebUtility.HtmlEncode(text);

        private static async Task<T> Body<T>(HttpContext c) =>
            JsonConvert.DeserializeObject<T>(await new StreamReader(c.Request.Body).ReadToEndAsync()) ?? Activator.CreateInstance<T>();

        private static IResult Json(object value) => new TextBody(JsonConvert.SerializeObject(value), "application/json");
        private static IResult Html(string body) => new TextBody($"<!DOCTYPE html><html><body>{body}</body></html>", "text/html");

        /// <summary>A body with its Content-Length set, as the app's REST client reads only such bodies.</summary>
        private class TextBody : IResult
        {
            private readonly byte[] _bytes;
            private readonly string _type;
            public TextBody(string text, string type) { _bytes = Encoding.UTF8.GetBytes(text); _type = type; }

            public async Task ExecuteAsync(HttpContext c)
            {
                c.Response.ContentType = _type + "; charset=utf-8";
                c.Response.ContentLength = _bytes.Length;
                await c.Response.Body.WriteAsync(_bytes);
            }
        }
    }
}
