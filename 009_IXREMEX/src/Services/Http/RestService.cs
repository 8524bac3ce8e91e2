/*
 * Sends HTTP requests for the app and turns the responses into strings or into objects
 * deserialized with Newtonsoft.Json. Each public call gets a new client from the injected factory,
 * runs the request through ExecuteAction and disposes the client afterward. ExecuteAction reads
 * the body first and then maps non-success status codes to typed exceptions, wrapping every other
 * failure in HttpServiceRequestException. LoadPostContent encodes outgoing bodies by a
 * content-type enum, and binary responses come back as Base64 text. The converter at the end lets
 * MemoryStream values travel as byte arrays in JSON.
 */
using Newtonsoft.Json;
using Quatadex.Mobile.Core.Services;
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Services.Http;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace IXREMEX.Services.Http
{
    public class RestService : IHttpRestService
    {
        private readonly IHttpClientFactory _clientFactory;
        public RestService(IHttpClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
        }

        /// <summary>
        /// A null or empty body returns null, so the request is sent with no content. Xml, Json and
        /// None map to fixed UTF-8 media types. useOctectStream only has an effect for enum values
        /// outside those three.
        /// </summary>
        private StringContent LoadPostContent(string body, ContentTypeEnum type, bool useOctectStream = false)
        {
            StringContent postContent = null;
            if (!string.IsNullOrEmpty(body))
            {
                switch (type)
                {
                    case ContentTypeEnum.Xml:
                        postContent = new StringContent(body,
                                            System.Text.Encoding.UTF8,
                                            "text/xml");
                        break;
                    case ContentTypeEnum.Json:
                        postContent = new StringContent(body,
                                                        System.Text.Encoding.UTF8,
                                                        "application/json");
                        break;
                    case ContentTypeEnum.None:
                        postContent = new StringContent(body,
                                                       System.Text.Encoding.UTF8,
                                                       "application/x-www-form-urlencoded");
                        break;
                    default:
                        if (useOctectStream)
                        {
                            postContent = new StringContent(body,
                                                                                           System.Text.Encoding.UTF8,
                                                                                           "application/octet-stream");
                        }
                        else
                        {
                            // StringContent defaults to text/plain with UTF-8.
                            postContent = new StringContent(body);
                        }

                        break;
                }
            }

            return postContent;
        }
        private async Task<string> ReadContent(HttpResponseMessage response)
        {
            string content = null;
            // Returns null when there is no content or when Content-Length is missing or zero. A
            // response without a length header therefore yields null even if it has a body.
            if (response.Content != null && response.Content.Headers.ContentLength > 0)
            {
                string mediaType = response.Content.Headers.ContentType.MediaType;
                // The match is exact and case-sensitive. For example, application/problem+json
                // falls through to the default branch.
                switch (mediaType)
                {
                    case "application/json":
                    case "application/x-www-form-urlencoded":
                    case "text/html":
                    case "text/xml":
                        content = await response.Content.ReadAsStringAsync();
                        break;
                    default:
                        // Any other media type is returned as Base64 text. Content that is neither
                        // a stream nor a byte array leaves the result null.
                        if (response.Content is StreamContent)
                        {
                            var memoryStream = await response.Content.ReadAsStreamAsync();
                            // The whole stream is read into one buffer sized by its Length.
                            var bytes = new byte[memoryStream.Length];
                            memoryStream.Read(bytes, 0, bytes.Length);
                            content = Convert.ToBase64String(bytes);
                        }
                        else if (response.Content is ByteArrayContent)
                        {
                            content = Convert.ToBase64String(await response.Content.ReadAsByteArrayAsync());
                        }
                        break;
                }
            }

            return content;
        }
        /// <summary>
        /// The url is used only in exception messages. On success this returns whatever ReadContent
        /// produced, which can be null, not the empty string it starts with.
        /// </summary>
        private async Task<string> ExecuteAction(string url, Func< Task<HttpResponseMessage>> func)
        {
            // Only 200, 201 and 204 count as success. Every other status falls into the
            // switch.
            string content = "";
            try
            {
                var response = await func();
                // The body is read before the status check so that error responses can supply a
                // server message.
                content = await ReadContent(response);
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created
                    && response.StatusCode != HttpStatusCode.NoContent)
                {

                    switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            throw new ResourceNotFoundException("Resource not found in server " + url);
                        case HttpStatusCode.Unauthorized:
                            throw new NotAuthorizedException();

                        case HttpStatusCode.BadRequest:
                        case HttpStatusCode.InternalServerError:
                            // For 400 and 500 the body is parsed as JSON with a Message property.
                            // If the body is HTML or otherwise invalid JSON, the parse throws
                            // inside the try and the final catch wraps it.
                            ServerMessage message;
                            if(!String.IsNullOrEmpty(content))
                            {
                                message = this.DeserializeJSon<ServerMessage>(content);
                            }
                            else
                            {
                                // With an empty error body, a fixed Spanish message stands in for
                                // the server's text.
                                message = new ServerMessage() { Message = "Error en servidor" };
                            }

                            throw new HttpServiceRequestException(message?.Message, null, response.StatusCode, url);
                        default:
                            // Any other status, for example 403 or 502, gets the fixed message
                            // "ActionServer".
                            throw new HttpServiceRequestException("ActionServer", null, response.StatusCode, url);
                    }
                }

                response = null;
            }
            catch (NotAuthorizedException)
            {
                // The typed exceptions thrown above pass through unchanged so callers can catch
                // them by type.
                throw;
            }
            catch (ResourceNotFoundException)
            {
                throw;
            }
            catch (HttpServiceRequestException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Everything else, such as connection failures, timeouts or JSON parse errors, is
                // wrapped with the original kept as the inner exception.
                throw new HttpServiceRequestException(ex.Message, ex);
            }
            return content;
        }
        public async Task<string> GetAsync(string url)
        {
            using (var client = await _clientFactory.Create())
            {
                // The request is awaited inside the using block, so the client is disposed only
                // after the response has been read.
                return await ExecuteAction(url, async () => await client.GetAsync(url));
            }
        }
        private async Task<string> Post(string url, StringContent postContent)
        {
            using (var client = await _clientFactory.Create())
            {
                return await ExecuteAction(url, async () => await client.PostAsync(url, postContent));
            }
        }

        /// <summary>
        /// This is the shape expected from 400 and 500 error bodies; only Message is read.
        /// </summary>
        private class ServerMessage
        {
            public string Message { get; set; }
        }
        public async Task<string> PostAsync(string url, string body, ContentTypeEnum type = ContentTypeEnum.Json, bool useOctectStream = false)
        {
            var postContent = LoadPostContent(body, type, useOctectStream);

            return await Post(url, postContent);
        }
        public async Task<string> PostAsync(string url, string body, ContentTypeEnum type = ContentTypeEnum.Json)
        {
            // This behaves like the four-argument overload with useOctectStream left false.
            var postContent = LoadPostContent(body, type);

            return await Post(url, postContent);
        }
        private async Task Put(string url, StringContent postContent)
        {
            using (var client = await _clientFactory.Create())
            {
                // The response body is read for error checking and then discarded, so PUT returns
                // nothing.
                await ExecuteAction(url, async () => await client.PutAsync(url, postContent));
            }
        }
        public async Task PutAsync(string url, string body, ContentTypeEnum type = ContentTypeEnum.Json, bool useOctectStream = false)
        {

            var postContent = LoadPostContent(body, type, useOctectStream);

            await Put(url, postContent);
        }
        public async Task PutAsync(string url, string body, ContentTypeEnum type = ContentTypeEnum.Json)
        {
            var postContent = LoadPostContent(body, type);

            await Put(url, postContent);
        }
        private async Task Delete(string url)
        {
            using (var client = await _clientFactory.Create())
            {
                await ExecuteAction(url, async () => await client.DeleteAsync(url));
            }
        }
        public async Task DeleteAsync(string url)
        {
            await Delete(url);
        }
        public T DeserializeJSon<T>(string data)
        {
            // Null or empty text yields default(T), for example null for reference types or 0 for
            // int, instead of a parse error.
            if (string.IsNullOrEmpty(data)) return default(T);

            return JsonConvert.DeserializeObject<T>(data);
        }
        public async Task<TResponse> GetAsync<TResponse>(string url)
        {
            var result = await GetAsync(url);
            // A successful response with no body, such as 204, deserializes to default(TResponse).
            return this.DeserializeJSon<TResponse>(result);
        }
        public async Task<TResponse> PostAsync<TResponse, T>(string url, T entity, ContentTypeEnum type = ContentTypeEnum.Json, bool useOctectStream = false)
        {
            string entityJson = "";
            if (useOctectStream)
            {
                // In octet-stream mode, MemoryStream members are written as byte arrays with
                // indented formatting. Otherwise default serialization is used. A null entity
                // sends no body in either case.
                entityJson = entity == null ? null :
                JsonConvert.SerializeObject(entity, Formatting.Indented, new MemoryStreamJsonConverter());
            }
            else
            {
                entityJson = entity == null ? null :
                JsonConvert.SerializeObject(entity);
            }

            var result = await PostAsync(url, entityJson, type, useOctectStream);
            return this.DeserializeJSon<TResponse>(result);
        }
        public async Task PostAsync<T>(string url, T entity, ContentTypeEnum type = ContentTypeEnum.Json)
        {
            // A null entity produces a request with no body.
            var entityJson = entity == null ? null :
                JsonConvert.SerializeObject(entity);

            await PostAsync(url, entityJson, ContentTypeEnum.Json);
        }
        public async Task PutAsync<T>(string url, T entity, ContentTypeEnum type = ContentTypeEnum.Json)
        {
            var entityJson = entity == null ? null :
                JsonConvert.SerializeObject(entity);

            await PutAsync(url, entityJson, ContentTypeEnum.Json);
        }
    }


    /// <summary>
    /// Converts MemoryStream values to and from a JSON byte array, which Json.NET writes as a
    /// Base64 string.
    /// </summary>
    public class MemoryStreamJsonConverter : Newtonsoft.Json.JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(MemoryStream).IsAssignableFrom(objectType);
        }


        public override object ReadJson(Newtonsoft.Json.JsonReader reader,
          Type objectType,
             object existingValue,
             Newtonsoft.Json.JsonSerializer serializer)
        {
            var bytes = serializer.Deserialize<byte[]>(reader);
            // A JSON null becomes an empty stream, not null.
            if (bytes == null) return new MemoryStream();

            return new MemoryStream(bytes);
        }
        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value,
             Newtonsoft.Json.JsonSerializer serializer)
        {
            var stream = (MemoryStream)value;
            // ToArray copies the whole buffer regardless of the stream's current Position.
            var bytes = stream.ToArray();
            serializer.Serialize(writer, bytes);
        }
    }
}
