// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// a message goes through the binding's real encoder to bytes and back, as over the wire.
using System.ServiceModel.Channels;

namespace System.ServiceModel.PollingDuplex
{
    internal static class MessageCoding
    {
        static readonly BufferManager buffers = BufferManager.CreateBufferManager(0, int.MaxValue);

        public static byte[] Encode(MessageEncoder encoder, Message message)
        {
            ArraySegment<byte> segment = encoder.WriteMessage(message, int.MaxValue, buffers);
            var bytes = new byte[segment.Count];
            Buffer.BlockCopy(segment.Array, segment.Offset, bytes, 0, segment.Count);
            buffers.ReturnBuffer(segment.Array);
            return bytes;
        }

        public static Message Decode(MessageEncoder encoder, byte[] bytes)
        {
            byte[] buffer = buffers.TakeBuffer(bytes.Length);
            Buffer.BlockCopy(bytes, 0, buffer, 0, bytes.Length);
            return encoder.ReadMessage(new ArraySegment<byte>(buffer, 0, bytes.Length), buffers);
        }
    }
}
