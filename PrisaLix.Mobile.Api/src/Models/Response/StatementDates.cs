/*
 * Groups statements by year. With no JsonProperty attributes, Json.NET binds the lowercase
 * property names directly to keys of the same name.
 */
using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class StatementDates
    {
        private List<Statement> _statements;
        private int _year;

        public List<Statement> statements
        {
            get => _statements;
            set => _statements = value;
        }

        public int year
        {
            get => _year;
            set => _year = value;
        }
    }
}
