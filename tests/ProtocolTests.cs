/*
 * Checks the protobuf messages by serializing them and parsing the bytes back through the types
 * found by name in a file descriptor (a holder). It also checks that the file each holder's
 * generated classes come from matches the holder field for field.
 */
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Xunit;
using ZalmeNo.Internal.Proto.QuadaNia;

public class ProtocolTests
{
    /// <summary>
    /// Looks the message's type up by its short name in the holder and parses with that type's
    /// parser, so the result is an instance of the holder's type for that name.
    /// </summary>
    private static IMessage RoundTrip(FileDescriptor holder, IMessage message)
    {
        var type = holder.FindTypeByName<MessageDescriptor>(message.Descriptor.Name);
        return type.Parser.ParseFrom(message.ToByteArray());
    }

    [Fact]
    public void RequestsRoundTripThroughTheHoldersMessageTypes()
    {
        var request = new PClientRequest
        {
            PlaceId = 3,
            DeviceId = 77,
            Token = ByteString.CopyFromUtf8("t"),
            Pilot = new PPilotGameRequest { Bet = new PPilotBet { Place = 3, Bet = 100, Currency = "EUR" } },
        };
        var parsed = (PClientRequest)RoundTrip(QuadaniaGameReflection.Descriptor, request);
        Assert.Equal(3u, parsed.PlaceId);
        Assert.Equal(77ul, parsed.DeviceId);
        Assert.Equal("t", parsed.Token.ToStringUtf8());
        Assert.Equal(100ul, parsed.Pilot.Bet.Bet);
        Assert.Equal("EUR", parsed.Pilot.Bet.Currency);

        var billingEvent = new PEventInternalRequest
        {
            DeviceId = 5,
            RemoteIp = "local",
            Billing = new PEventBilling { Currency = "EUR", Delta = new PBillingCounter(), Trx = ByteString.CopyFromUtf8("x") },
            DeviceList = { ByteString.CopyFromUtf8("a"), ByteString.CopyFromUtf8("b") },
        };
        var parsedEvent = (PEventInternalRequest)RoundTrip(QuadaniaEventsReflection.Descriptor, billingEvent);
        // Full message equality covers the nested billing, the empty counter and the repeated
        // bytes in their order.
        Assert.Equal(billingEvent, parsedEvent);
        Assert.Equal("EUR", parsedEvent.Billing.Currency);
        Assert.Equal(new[] { "a", "b" }, parsedEvent.DeviceList.Select(b => b.ToStringUtf8()));
    }

    [Fact]
    public void RestatedSchemaMatchesTheHoldersFieldForField()
    {
        foreach (var holder in new[] { QuadaniaGameReflection.Descriptor, QuadaniaPilotReflection.Descriptor, QuadaniaEventsReflection.Descriptor })
        {
            // The first message type's generated class exposes a static Descriptor, and its File
            // is the schema that the generated code carries.
            var generated = ((MessageDescriptor)holder.MessageTypes[0].ClrType.GetProperty("Descriptor").GetValue(null)).File;
            var expected = holder.ToProto();
            var actual = generated.ToProto();
            // Imports and file options are cleared on both sides, so only they may differ.
            expected.Dependency.Clear();
            actual.Dependency.Clear();
            expected.Options = actual.Options = null;
            Assert.Equal(expected, actual);
        }
    }
}
