/*
 * Holds a server response string and whether the call was authorized; both values are set once
 * through the constructor.
 */
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class JalvoFenServiceResponse : IData
    {
        public JalvoFenServiceResponse(string data, bool authorized)
        {
            Authorized = authorized;
            Data = data;
        }

        public bool Authorized { get; private set; }

        public string Data { get; private set; }
    }    
}
