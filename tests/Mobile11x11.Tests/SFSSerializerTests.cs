/*
 * Checks SFSSerializer round trips and exact wire bytes for protocol messages through the same
 * Serialize and Deserialize calls the connection makes. ToBytes writes into a fresh MemoryStream
 * and copies its contents out, and FromBytes reads one message of the requested type back. The
 * tests cover nested messages, enum encoding and defaults, types handled by the attribute model,
 * unknown fields kept through a round trip, and enum values with no wire code.
 */
using System;
using System.IO;
using ProtoBuf;
using selrizo;
using Xunit;

namespace Mobile11x11.Tests
{
    // The protocol serializer as the connection uses it: Serialize(stream, obj), Deserialize(stream, null, type).
    public class SFSSerializerTests
    {
        /// <summary>
        /// One shared instance serves all tests, which only call Serialize and Deserialize on it.
        /// </summary>
        private static readonly SFSSerializer Serializer = new SFSSerializer();

        private static byte[] ToBytes(object message)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The result is cast to T, so a message read as the wrong type throws
        /// InvalidCastException.
        /// </summary>
        private static T FromBytes<T>(byte[] bytes)
        {
            return (T)Serializer.Deserialize(new MemoryStream(bytes), null, typeof(T));
        }

        /// <summary>
        /// Builds a fully set AllianceShort whose nested emblem has four distinct numbers, so a
        /// swapped or dropped field shows up in the comparison.
        /// </summary>
        private static AllianceShort Lions()
        {
            return new AllianceShort
            {
                title = "Lions", motto = "Roar", min_manager_level = 3, approval = true, language = Language.TURKISH,
                emblem = new selrizo.AllianceEmblem { type = 2, first_color = 7, second_color = 9, background_color = 11 }
            };
        }

        [Fact]
        public void MessageWithNestedMessageStringAndSparseEnumComesBackEqual()
        {
            AllianceShort back = FromBytes<AllianceShort>(ToBytes(Lions()));

            Assert.Equal("Lions", back.title);
            Assert.Equal("Roar", back.motto);
            Assert.Equal(3, back.min_manager_level);
            Assert.True(back.approval);
            Assert.Equal(Language.TURKISH, back.language);
            Assert.Equal(new[] { 2, 7, 9, 11 }, new[] { back.emblem.type, back.emblem.first_color, back.emblem.second_color, back.emblem.background_color });
        }

        [Fact]
        public void EnumMembersGoOnTheWireByTheirProtocolValues()
        {
            // APPROVED is wire value 1; REJECTED, the default, is left out and read back as such.
            Assert.Equal(new byte[] { 0x08, 0x05, 0x10, 0x01 }, ToBytes(new ApproveJoiningToAlliance { player_id = 5, reply = ReplyToJoin.APPROVED }));
            Assert.Equal(new byte[] { 0x08, 0x05 }, ToBytes(new ApproveJoiningToAlliance { player_id = 5, reply = ReplyToJoin.REJECTED }));
            Assert.Equal(ReplyToJoin.REJECTED, FromBytes<ApproveJoiningToAlliance>(new byte[] { 0x08, 0x05 }).reply);
            // TURKISH is a non-default value, so it must survive a round trip on its own.
            Assert.Equal(Language.TURKISH, FromBytes<AllianceShort>(ToBytes(new AllianceShort { language = Language.TURKISH })).language);
        }

        [Fact]
        public void TypeWithoutItsOwnWriterGoesThroughTheAttributeModelAndBackToNestedWriters()
        {
            // Alliance wraps the same Lions short, so its nested fields must come back through
            // their own writers.
            var alliance = new Alliance { alliance_short = Lions(), level = 4, aliance_id = 77, boosters = 1234 };

            Alliance back = FromBytes<Alliance>(ToBytes(alliance));

            Assert.Equal(4, back.level);
            Assert.Equal(77, back.aliance_id);
            Assert.Equal(1234, back.boosters);
            Assert.Equal("Lions", back.alliance_short.title);
            Assert.Equal(Language.TURKISH, back.alliance_short.language);
            Assert.Equal(11, back.alliance_short.emblem.background_color);
        }

        [Fact]
        public void FieldsTheModelDoesNotKnowSurviveARoundTrip()
        {
            byte[] known = ToBytes(new BoostersChange { boosters = 40, delta = 5 });
            byte[] unknownField = { 0x48, 0x07 }; // field 9, varint 7
            byte[] sent = new byte[known.Length + unknownField.Length];
            known.CopyTo(sent, 0);
            unknownField.CopyTo(sent, known.Length);

            BoostersChange read = FromBytes<BoostersChange>(sent);

            Assert.Equal(40, read.boosters);
            // Serializing the read message again gives back exactly the sent bytes, so the unknown
            // field was kept and written after the known ones.
            Assert.Equal(sent, ToBytes(read));
        }

        [Fact]
        public void EnumValueWithNoWireCodeIsRefused()
        {
            AllianceShort alliance = Lions();
            // Casting 99 gives a Language value with no wire code, which writing must refuse with
            // a ProtoException.
            alliance.language = (Language)99;

            Assert.Throws<ProtoException>(() => ToBytes(alliance));
            // Reading these bytes must throw ProtoException as well.
            Assert.Throws<ProtoException>(() => FromBytes<AllianceShort>(new byte[] { 0x30, 0x63 }));
        }
    }
}
