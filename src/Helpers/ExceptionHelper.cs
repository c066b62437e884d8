/*
 * Exception that carries an HTTP status code and a message in its own properties, leaving the base
 * Exception message at its default.
 */
using System;
using System.Net;

namespace CynoTo.Helpers
{
    public class ExceptionHelper : Exception
    {
        public HttpStatusCode ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        public ExceptionHelper(HttpStatusCode ErrorCode, string ErrorMessage)
        {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
        }
    }
}
