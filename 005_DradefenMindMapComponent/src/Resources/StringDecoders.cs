// Stand-ins for the hidden-string providers: the real decoders are not in the sources and are not rebuilt.
// Each returns an opaque token for an id ("StringDecoder3_<id>"), never the hidden text.
namespace Resources
{
    public static class StringDecoder
    {
        public static string GetString(int id)
        {
            return "StringDecoder_" + id;
        }
    }

    public static class StringDecoder2
    {
        public static string GetString(int id)
        {
            return "StringDecoder2_" + id;
        }
    }

    public static class StringDecoder3
    {
        public static string DecodeString(int id)
        {
            return "StringDecoder3_" + id;
        }
    }

    public static class StringDecoder4
    {
        public static string Decode(int id)
        {
            return "StringDecoder4_" + id;
        }
    }

    public static class StringDecoder5
    {
        public static string Decode(int id)
        {
            return "StringDecoder5_" + id;
        }
    }

    public static class StringDecoder6
    {
        public static string DecodeString(int id)
        {
            return "StringDecoder6_" + id;
        }
    }

    public static class StringDecoder7
    {
        public static string GetString(int id)
        {
            return "StringDecoder7_" + id;
        }
    }
}
