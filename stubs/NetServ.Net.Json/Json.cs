// Stand-in for NetServ.Net.Json (not served by NuGet): a small JSON reader with the members that
// utdlib.GoogleLanguageAPI calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace NetServ.Net.Json
{
    public interface IJsonType
    {
    }

    public class JsonString : IJsonType
    {
        private readonly string value;

        public JsonString(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }

    public class JsonNumber : IJsonType
    {
        public JsonNumber(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }
    }

    public class JsonBoolean : IJsonType
    {
        public JsonBoolean(bool value)
        {
            Value = value;
        }

        public bool Value { get; private set; }
    }

    public class JsonNull : IJsonType
    {
    }

    public class JsonObject : Dictionary<string, IJsonType>, IJsonType
    {
    }

    /// <summary>
    /// Reads one JSON value from a text reader. The flag of the constructor is kept for the
    /// callers' form and has no effect here.
    /// </summary>
    public class JsonParser : IDisposable
    {
        private readonly TextReader reader;

        public JsonParser(TextReader reader, bool withValidation)
        {
            this.reader = reader;
        }

        public JsonObject ParseObject()
        {
            JsonObject result = ParseValue() as JsonObject;
            if (result == null)
            {
                throw new FormatException("A JSON object was expected.");
            }
            return result;
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        private IJsonType ParseValue()
        {
            SkipWhiteSpace();
            int c = reader.Peek();
            switch (c)
            {
                case '{':
                    return ParseObjectBody();
                case '"':
                    return new JsonString(ParseString());
                case 't':
                    Expect("true");
                    return new JsonBoolean(true);
                case 'f':
                    Expect("false");
                    return new JsonBoolean(false);
                case 'n':
                    Expect("null");
                    return new JsonNull();
                default:
                    return ParseNumber();
            }
        }

        private JsonObject ParseObjectBody()
        {
            JsonObject obj = new JsonObject();
            reader.Read();
            SkipWhiteSpace();
            if (reader.Peek() == '}')
            {
                reader.Read();
                return obj;
            }
            while (true)
            {
                SkipWhiteSpace();
                string name = ParseString();
                SkipWhiteSpace();
                Expect(":");
                obj[name] = ParseValue();
                SkipWhiteSpace();
                int c = reader.Read();
                if (c == '}')
                {
                    return obj;
                }
                if (c != ',')
                {
                    throw new FormatException("',' or '}' was expected.");
                }
            }
        }

        private string ParseString()
        {
            Expect("\"");
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                int c = reader.Read();
                if (c == -1)
                {
                    throw new FormatException("Unterminated string.");
                }
                if (c == '"')
                {
                    return sb.ToString();
                }
                if (c != '\\')
                {
                    sb.Append((char)c);
                    continue;
                }
                c = reader.Read();
                switch (c)
                {
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        char[] hex = new char[4];
                        reader.Read(hex, 0, 4);
                        sb.Append((char)int.Parse(new string(hex), NumberStyles.HexNumber));
                        break;
                    default: sb.Append((char)c); break;
                }
            }
        }

        private JsonNumber ParseNumber()
        {
            StringBuilder sb = new StringBuilder();
            while ("+-0123456789.eE".IndexOf((char)reader.Peek()) >= 0 && reader.Peek() != -1)
            {
                sb.Append((char)reader.Read());
            }
            return new JsonNumber(double.Parse(sb.ToString(), CultureInfo.InvariantCulture));
        }

        private void Expect(string text)
        {
            foreach (char expected in text)
            {
                if (reader.Read() != expected)
                {
                    throw new FormatException(string.Format("'{0}' was expected.", text));
                }
            }
        }

        private void SkipWhiteSpace()
        {
            while (reader.Peek() != -1 && char.IsWhiteSpace((char)reader.Peek()))
            {
                reader.Read();
            }
        }
    }
}
