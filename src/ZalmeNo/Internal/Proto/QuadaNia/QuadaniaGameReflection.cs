#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>Holder for reflection information generated from quadania_game.proto</summary>
  public static class QuadaniaGameReflection {

    #region Descriptor
    /// <summary>File descriptor for quadania_game.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Any first access to this property makes the runtime finish the static constructor, so the
      // getter returns the fully built descriptor rather than null. If that constructor threw,
      // every access raises TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written exactly once, by the static constructor, and never reassigned afterward, so all
    /// readers share one descriptor instance for the life of the application domain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once, before the first use of the class, and makes other
    /// threads wait for it to finish. Referencing each dependency's Descriptor inside it also
    /// triggers those classes' own static constructors first, so imported descriptors exist before
    /// this one is built.
    /// </summary>
    static QuadaniaGameReflection() {
      // The serialized descriptor is stored as Base64 split across many string literals, and
      // string.Concat joins them back into one string before decoding. Corrupting or reordering
      // any piece changes the decoded bytes: invalid Base64 throws FormatException, and valid but
      // altered bytes fail or misbuild when parsed, either way during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjdWJlZ2FtZXNfZ2FtZS5wcm90bxIZY29tLlN0ZWxsYXJCZXRzLmN1YmVn",
            "YW1lcxoWY3ViZWdhbWVzX2NvbW1vbi5wcm90bxoVY3ViZWdhbWVzX2R1bW15",
            "LnByb3RvGhVjdWJlZ2FtZXNfcGlsb3QucHJvdG8aFGN1YmVnYW1lc19oaWxv",
            "LnByb3RvGhtjdWJlZ2FtZXNfZnJ1aXRfc2xvdHMucHJvdG8aFmN1YmVnYW1l",
            "c19kb3VibGUucHJvdG8aF2N1YmVnYW1lc19iYWxsb29uLnByb3RvGhRjdWJl",
            "Z2FtZXNfZnJvZy5wcm90bxoVY3ViZWdhbWVzX3Rvd2VyLnByb3RvGhtjdWJl",
            "Z2FtZXNfcGlsb3Rfc3BsaXQucHJvdG8aFmN1YmVnYW1lc19ldmVudHMucHJv",
            "dG8aI2N1YmVnYW1lc19pbnN0YW50X2ZydWl0X3Nsb3RzLnByb3RvItIICg5Q",
            "Q2xpZW50UmVxdWVzdBINCgV0b2tlbhgBIAEoDBIRCglkZXZpY2VfaWQYAiAB",
            "KAQSEAoIcGxhY2VfaWQYAyABKA0SMgoGbW9kdWxlGAQgASgOMiIuY29tLlN0",
            "ZWxsYXJCZXRzLmN1YmVnYW1lcy5QTW9kdWxlEgsKA3RyeBgFIAEoDBI6Cgpj",
            "b25uZWN0aW9uGAogASgLMiYuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5Q",
            "Q29ubmVjdGlvbhI7CgVkdW1teRgUIAEoCzIsLmNvbS5TdGVsbGFyQmV0cy5j",
            "dWJlZ2FtZXMuUER1bW15R2FtZVJlcXVlc3QSOwoFcGlsb3QYFSABKAsyLC5j",
            "b20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBQaWxvdEdhbWVSZXF1ZXN0EjkK",
            "BGhpbG8YFiABKAsyKy5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBIaUxv",
            "R2FtZVJlcXVlc3QSRQoLZnJ1aXRfc2xvdHMYFyABKAsyMC5jb20uU3RlbGxh",
            "ckJldHMuY3ViZWdhbWVzLlBGcnVpdFNsb3RHYW1lUmVxdWVzdBI9CgZkb3Vi",
            "bGUYGCABKAsyLS5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBEb3VibGVH",
            "YW1lUmVxdWVzdBI/CgdiYWxsb29uGBkgASgLMi4uY29tLlN0ZWxsYXJCZXRz",
            "LmN1YmVnYW1lcy5QQmFsbG9vbkdhbWVSZXF1ZXN0EjkKBGZyb2cYGiABKAsy",
            "Ky5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBGcm9nR2FtZVJlcXVlc3QS",
            "OwoFdG93ZXIYGyABKAsyLC5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBU",
            "b3dlckdhbWVSZXF1ZXN0EkYKC3NwbGl0X3BpbG90GBwgASgLMjEuY29tLlN0",
            "ZWxsYXJCZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxvdEdhbWVSZXF1ZXN0ElMK",
            "Emluc3RhbnRfZnJ1aXRfc2xvdBgdIAEoCzI3LmNvbS5TdGVsbGFyQmV0cy5j",
            "dWJlZ2FtZXMuUEluc3RhbnRGcnVpdFNsb3RHYW1lUmVxdWVzdBI/Cg1wbGF5",
            "ZXJzX2NvdW50GB4gASgLMiguY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5Q",
            "UGxheWVyc0NvdW50Ei4KBGF1dGgYHyABKAsyIC5jb20uU3RlbGxhckJldHMu",
            "Y3ViZWdhbWVzLlBBdXRoEi4KBHBpbmcYICABKAsyIC5jb20uU3RlbGxhckJl",
            "dHMuY3ViZWdhbWVzLlBQaW5nEjIKA290cBghIAEoCzIlLmNvbS5TdGVsbGFy",
            "QmV0cy5jdWJlZ2FtZXMuUE1vYmlsZU9UUBIQCghyZWZlcnJlchgyIAEoAxIX",
            "Cg90ZWNobmljYWxfd29ya3MYMyABKAgirggKD1BDbGllbnRSZXNwb25zZRIN",
            "CgV0b2tlbhgBIAEoDBIRCglkZXZpY2VfaWQYAiABKAQSEAoIcGxhY2VfaWQY",
            "AyABKA0SMgoGbW9kdWxlGAQgASgOMiIuY29tLlN0ZWxsYXJCZXRzLmN1YmVn",
            "YW1lcy5QTW9kdWxlEgsKA3RyeBgFIAEoDBI6Cgpjb25uZWN0aW9uGAogASgL",
            "MiYuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QQ29ubmVjdGlvbhI8CgVk",
            "dW1teRgUIAEoCzItLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUER1bW15",
            "R2FtZVJlc3BvbnNlEjwKBXBpbG90GBUgASgLMi0uY29tLlN0ZWxsYXJCZXRz",
            "LmN1YmVnYW1lcy5QUGlsb3RHYW1lUmVzcG9uc2USOgoEaGlsbxgWIAEoCzIs",
            "LmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEhpTG9HYW1lUmVzcG9uc2US",
            "RgoLZnJ1aXRfc2xvdHMYGSABKAsyMS5jb20uU3RlbGxhckJldHMuY3ViZWdh",
            "bWVzLlBGcnVpdFNsb3RHYW1lUmVzcG9uc2USPgoGZG91YmxlGBogASgLMi4u",
            "Y29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QRG91YmxlR2FtZVJlc3BvbnNl",
            "EkAKB2JhbGxvb24YGyABKAsyLy5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVz",
            "LlBCYWxsb29uR2FtZVJlc3BvbnNlEjoKBGZyb2cYHCABKAsyLC5jb20uU3Rl",
            "bGxhckJldHMuY3ViZWdhbWVzLlBGcm9nR2FtZVJlc3BvbnNlEjwKBXRvd2Vy",
            "GB0gASgLMi0uY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QVG93ZXJHYW1l",
            "UmVzcG9uc2USRwoLc3BsaXRfcGlsb3QYHiABKAsyMi5jb20uU3RlbGxhckJl",
            "dHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90R2FtZVJlc3BvbnNlElQKEmluc3Rh",
            "bnRfZnJ1aXRfc2xvdBgfIAEoCzI4LmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2Ft",
            "ZXMuUEluc3RhbnRGcnVpdFNsb3RHYW1lUmVzcG9uc2USNQoIYmFsYW5jZXMY",
            "FyADKAsyIy5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBCYWxhbmNlEjIK",
            "BmRldmljZRgYIAEoCzIiLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUERl",
            "dmljZRIuCgRwaW5nGCAgASgLMiAuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1l",
            "cy5QUGluZxI0CgVldmVudBgoIAEoCzIlLmNvbS5TdGVsbGFyQmV0cy5jdWJl",
            "Z2FtZXMuUEdhbWVFdmVudCKtAQoLUENvbm5lY3Rpb24SNQoEdHlwZRgBIAEo",
            "DjInLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFJlcXVlc3RUeXBlEjMK",
            "B21vZHVsZXMYAiADKA4yIi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBN",
            "b2R1bGUSMgoGcmVzdWx0GAMgASgOMiIuY29tLlN0ZWxsYXJCZXRzLmN1YmVn",
            "YW1lcy5QUmVzdWx0IhUKBVBQaW5nEgwKBHRpbWUYASABKAQqiQEKDFBSZXF1",
            "ZXN0VHlwZRIXChNQX1JFUVVFU1RfVFlQRV9OT05FEAASHAoYUF9SRVFVRVNU",
            "X1RZUEVfU1VCU0NSSUJFEAESHgoaUF9SRVFVRVNUX1RZUEVfVU5TVUJTQ1JJ",
            "QkUQAhIiCh5QX1JFUVVFU1RfVFlQRV9VTlNVQlNDUklCRV9BTEwQAypqCgdQ",
            "UmVzdWx0EhEKDVBfUkVTVUxUX05PTkUQABIUChBQX1JFU1VMVF9TVUNDRVNT",
            "EAESEwoPUF9SRVNVTFRfRkFJTEVEEAISIQodUF9SRVNVTFRfRFVQTElDQVRF",
            "X0NPTk5FQ1RJT04QA0JEChljb20uU3RlbGxhckJldHMuY3ViZWdhbWVzUAGq",
            "AiRTdGVsbGFyQmV0cy5JbnRlcm5hbC5Qcm90by5DdWJlR2FtZXNiBnByb3Rv",
            "Mw=="));
      // FromGeneratedCode parses the bytes and resolves type references against the dependency
      // array, which is why all twelve imported descriptors are passed here. The
      // GeneratedClrTypeInfo tree maps descriptor elements to CLR types positionally. The first
      // array lists the two top-level enums, and the null means the file declares no extensions.
      // Then come the four messages in declaration order, each with its parser and its property
      // names in field order: 22 for PClientRequest, 20 for PClientResponse, 3 for PConnection and
      // 1 for PPing. The trailing nulls mean a message has no oneofs, nested enums, extensions or
      // nested messages. A name list out of step with the message's fields would bind reflection
      // accessors to the wrong properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaCommonReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaDummyReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaHiloReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFruitSlotsReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaDoubleReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaBalloonReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaTowerReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotSplitReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaInstantFruitSlotsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PRequestType), typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PResult), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PClientRequest), global::ZalmeNo.Internal.Proto.QuadaNia.PClientRequest.Parser, new[]{ "Token", "DeviceId", "PlaceId", "Module", "Trx", "Connection", "Dummy", "Pilot", "Hilo", "FruitSlots", "Double", "Balloon", "Frog", "Tower", "SplitPilot", "InstantFruitSlot", "PlayersCount", "Auth", "Ping", "Otp", "Referrer", "TechnicalWorks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PClientResponse), global::ZalmeNo.Internal.Proto.QuadaNia.PClientResponse.Parser, new[]{ "Token", "DeviceId", "PlaceId", "Module", "Trx", "Connection", "Dummy", "Pilot", "Hilo", "FruitSlots", "Double", "Balloon", "Frog", "Tower", "SplitPilot", "InstantFruitSlot", "Balances", "Device", "Ping", "Event" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PConnection), global::ZalmeNo.Internal.Proto.QuadaNia.PConnection.Parser, new[]{ "Type", "Modules", "Result" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PPing), global::ZalmeNo.Internal.Proto.QuadaNia.PPing.Parser, new[]{ "Time" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
