using System;
using System.IO;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using ZalmeNo.Internal.Proto.QuadaNia;

// Reads a PClientRequest as JSON on stdin, prints its protobuf bytes (base64),
// parses them back through QuadaniaGameReflection.Descriptor and prints the JSON.
try
{
    var request = JsonParser.Default.Parse<PClientRequest>(Console.In.ReadToEnd());
    var bytes = request.ToByteArray();
    Console.WriteLine(Convert.ToBase64String(bytes));

    var type = QuadaniaGameReflection.Descriptor.FindTypeByName<MessageDescriptor>("PClientRequest");
    Console.WriteLine(JsonFormatter.Default.Format(type.Parser.ParseFrom(bytes)));
}
catch (IOException e)
{
    Console.Error.WriteLine($"error: {e.Message.Split('\n')[0]}");
    return 1;
}
return 0;
