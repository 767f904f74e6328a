/*
 * Describes one statement: its date, a path to it and an identifier.
 */
using System;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class Statement
    {
        private DateTimeOffset _statementDate;
        private string _path;
        private string _id;

        [JsonProperty("statementDate")]
        public DateTimeOffset StatementDate
        {
            get => _statementDate;
            set => _statementDate = value;
        }

        [JsonProperty("path")]
        public string Path
        {
            get => _path;
            set => _path = value;
        }

        /// <summary>
        /// Bound from the key index and kept as a string, not a number.
        /// </summary>
        [JsonProperty("index")]
        public string Identifier
        {
            get => _id;
            set => _id = value;
        }
    }
}
