/*
 * Checks Protocols byte by byte: command packets against expected frames in both packet types, and
 * the decoding of all-faces, one-face, rotation and record frames into the kept state. It also
 * checks the translation of Scratch's menu texts to numbers and back. Protocols is internal and
 * reachable here through the assembly's InternalsVisibleTo. xUnit makes a new instance for each
 * test, so every test starts from a fresh Protocols with ByteProtocol packets, all cells Off and
 * all records 0. Frames are written as int lists and cast to bytes. Decode tests reuse one buffer,
 * so bytes left over from an earlier frame stay in place.
 */
using System;
using Xunit;

namespace eX_Mars_Cube.Tests
{
    public class ProtocolsTests
    {
        /// <summary>
        /// Recreated for each test, so a PacketType change or decoded state never carries into
        /// another test.
        /// </summary>
        private readonly Protocols protocols = new Protocols();

        private static byte[] Frame(params int[] bytes)
        {
            // Each int is cast to a byte. Every value used here fits in 0..0xFF.
            return Array.ConvertAll(bytes, b => (byte)b);
        }

        /// <summary>
        /// Copies a frame into a 70-byte buffer, as MainForm hands its receivedBuffer in.
        /// </summary>
        private void Decode(byte[] buffer, params int[] frame)
        {
            // Overwrites only the buffer's start; bytes past this frame's length keep whatever the
            // previous decode left.
            Frame(frame).CopyTo(buffer, 0);
            protocols.DecodingPacket(buffer);
        }

        /// <summary>
        /// A 21-byte all-faces frame whose every face holds the same three bytes.
        /// </summary>
        private static int[] AllFacesFrame(int high, int middle, int low)
        {
            // 21 bytes: a leading 0, the index byte, 3 data bytes for each of the 6 faces, and
            // 0x5A at byte 20.
            int[] frame = new int[21];
            // 0xFC is face 7 and index 28, the all-faces kind of frame.
            frame[1] = 0xFC;
            frame[20] = 0x5A;
            for (int face = 0; face < 6; face++)
            {
                frame[2 + 3 * face] = high;
                frame[3 + 3 * face] = middle;
                frame[4 + 3 * face] = low;
            }
            return frame;
        }

        [Fact]
        public void CommandPackets_FollowTheTable_InSevenBytes()
        {
            // Face 7: 7<<5|28 = 0xFC. Face 1: 32+28 = 0x3C.
            Assert.Equal(Frame(0, 0xFC, 0xFF, 0xFF, 0xFF, 0xFF, 0x5A), protocols.MakePacket_SensingRequest(7));
            Assert.Equal(Frame(0, 0x3C, 0xFF, 0xFF, 0xFF, 0xFF, 0x5A), protocols.MakePacket_SensingRequest(1));
            // SetMenu uses index byte 0 and p1 11, with menu and depth in p2 and p3.
            Assert.Equal(Frame(0, 0, 11, 4, 2, 0xFF, 0x5A), protocols.MakePacket_SetMenu(4, 2));
            Assert.Equal(Frame(0, 0, 11, 10, 10, 0xFF, 0x5A), protocols.MakePacket_SetExitMode());
            Assert.Equal(Frame(0, 0, 30, 3, 1, 0xFF, 0x5A), protocols.MakePacket_SetPlayMode(1));
            Assert.Equal(Frame(0, 0, 30, 1, 0, 0xFF, 0x5A), protocols.MakePacket_SetUserMode(0));
            // Brake status 0 and 1 send no packet of their own; they reuse the SetMenu packets
            // (13, 4) and (9, 3).
            Assert.Equal(protocols.MakePacket_SetMenu(13, 4), protocols.MakePacket_SetBrakeStatus(0));
            Assert.Equal(protocols.MakePacket_SetMenu(9, 3), protocols.MakePacket_SetBrakeStatus(1));
            Assert.Equal(Frame(0, 7, 2, 0, 0, 0, 0x5A), protocols.MakePacket_SetInitColor());
            // 1<<5|9 = 0x29, with the colour in p1.
            Assert.Equal(Frame(0, 0x29, 3, 0, 0, 0, 0x5A), protocols.MakePacket_WriteCenterColor(1, 3));
            // 2<<5|11 = 0x4B. The colours pair into nibbles: (1,2) gives 0x12, (3,4) gives 0x34,
            // (6,7) gives 0x67 and (8,1) gives 0x81.
            Assert.Equal(Frame(0, 0x4B, 0x12, 0x34, 0x67, 0x81, 0x5A), protocols.MakePacket_WriteCellColor(2, 1, 2, 3, 4, 6, 7, 8, 1));
            // 5<<5|12 = 172 = 0xAC.
            Assert.Equal(Frame(0, 0xAC, 10, 2, 50, 0, 0x5A), protocols.MakePacket_WritePosDirTor(5, 10, 2, 50));
        }

        [Fact]
        public void UsbProtocol_AddsTheDongleTrailer()
        {
            protocols.PacketType = Protocols.PacketTypeEnum.UsbProtocol;

            // The same first seven bytes, followed by the four-byte trailer, for 11 bytes.
            Assert.Equal(Frame(0, 0x3C, 0xFF, 0xFF, 0xFF, 0xFF, 0x5A, 0x07, 0xFD, 0xFE, 0xFE), protocols.MakePacket_SensingRequest(1));
            // Face 3 with rotation 11 gives 11<<8 = 0x0B00, so the rotation lands in p3.
            Assert.Equal(Frame(0, 7, 3, 0, 0x0B, 0, 0x5A, 0x07, 0xFD, 0xFE, 0xFE), protocols.MakePacket_WriteRotateFace(3, 11));

            protocols.PacketType = Protocols.PacketTypeEnum.ByteProtocol;
            // Switching back returns to 7-byte packets on the same instance.
            Assert.Equal(7, protocols.MakePacket_SetInitColor().Length);
        }

        [Fact]
        public void RotatePackets_PutEachFaceInItsNibble()
        {
            // Face 0 takes the top nibble: 3<<20 = 0x300000, so p2 is 0x30.
            Assert.Equal(Frame(0, 7, 1, 0x30, 0, 0, 0x5A), protocols.MakePacket_WriteRotateLED(0, 3));
            Assert.Equal(Frame(0, 7, 3, 0, 0, 0x0B, 0x5A), protocols.MakePacket_WriteRotateFace(5, 11));
            // 3<<12 | 11<<8 = 0x3B00: faces 2 and 3 share p3.
            Assert.Equal(Frame(0, 7, 3, 0, 0x3B, 0, 0x5A), protocols.MakePacket_WriteRotateFaces(2, 3, 3, 11));
            // 6<<16 = 0x060000 and 14<<4 = 0xE0, so the two faces land in p2 and p4.
            Assert.Equal(Frame(0, 7, 3, 0x06, 0, 0xE0, 0x5A), protocols.MakePacket_WriteRotateFaces(1, 6, 4, 14));
        }

        [Fact]
        public void RecordFrames_AreKeptUnderTheIndexLastAskedFor()
        {
            byte[] buffer = new byte[70];

            // 7<<5|8 = 0xE8, and index 2 is kept for the replies that follow.
            Assert.Equal(Frame(0, 0xE8, 2, 0xFF, 0xFF, 0xFF, 0x5A), protocols.MakePacket_WriteGetRecord(2));
            // Index 9, record time 5 and value 0x010203, stored under index 2.
            Decode(buffer, 0, 9, 5, 0x01, 0x02, 0x03, 0x5A);

            protocols.MakePacket_WriteGetRecord(7);
            // A later frame goes under the newer index 7, not under 2.
            Decode(buffer, 0, 9, 0, 0, 0, 9, 0x5A);

            Assert.Equal(0x010203, protocols.GetRecord(2, 5));
            Assert.Equal(9, protocols.GetRecord(7, 0));
            // Slots that no frame wrote stay 0.
            Assert.Equal(0, protocols.GetRecord(2, 0));
            Assert.Equal(0, protocols.GetRecord(7, 5));
        }

        [Fact]
        public void AllFacesFrame_FillsEachFaceFromItsStartCell()
        {
            byte[] buffer = new byte[70];

            // Before any frame has been decoded, every cell is 0, which reads Off.
            Assert.Equal("Off", protocols.Translation_ToStringCellValue(0, 0));
            // Every face's fields read Red, Green, Blue, Yellow, Orange, White, Off, Red.
            Decode(buffer, AllFacesFrame(0x29, 0xCD, 0xC1));

            // Start cells: 6 for faces 0, 2 and 4, 0 for face 1, 4 for faces 3 and 5.
            Assert.Equal("Red", protocols.Translation_ToStringCellValue(0, 6));
            // 0x29CDC1 splits into the 3-bit fields 1,2,3,4,6,7,0,1. Face 0 starts at cell 6, so
            // field 2 (Blue) lands in cell (6+2)%8 = 0.
            Assert.Equal("Blue", protocols.Translation_ToStringCellValue(0, 0));
            // Field 7 (Red) lands in cell (6+7)%8 = 5.
            Assert.Equal("Red", protocols.Translation_ToStringCellValue(0, 5));
            // Face 1 starts at cell 0, so fields map straight onto cells; field 0 is Red and field
            // 6 is Off.
            Assert.Equal("Red", protocols.Translation_ToStringCellValue(1, 0));
            Assert.Equal("Off", protocols.Translation_ToStringCellValue(1, 6));
            // Face 3 starts at cell 4, so field 0 (Red) is cell 4.
            Assert.Equal("Red", protocols.Translation_ToStringCellValue(3, 4));
            // Face 5 starts at cell 4, so cell 0 holds field 4, which is 6 (Orange).
            Assert.Equal("Orange", protocols.Translation_ToStringCellValue(5, 0));
            // The centre is always the face's own colour.
            Assert.Equal("Yellow", protocols.Translation_ToStringCellValue(3, 8));
            Assert.Equal("Orange", protocols.Translation_ToStringCellValue(5, 8));
        }

        [Fact]
        public void OneFaceFrame_IsToldByByteOne_AndChangesOnlyThatFace()
        {
            byte[] buffer = new byte[70];
            // Clears every face's cells to Off first, so any colour seen afterwards comes from the
            // one-face frame.
            Decode(buffer, AllFacesFrame(0, 0, 0));

            // Face 3 (Yellow) starts at cell 4: its fields are cells 4, 5, 6, 7, 0, 1, 2, 3. The
            // older bytes after byte 6 stay in the buffer.
            Decode(buffer, 0, 3 << 5 | 28, 0x12, 0x34, 0x67, 0x12, 0x5A);

            // Byte 1 is 3<<5|28 = 0x7C. The nibbles read 1,2,3,4,6,7,1,2, and field 0 (1, Red)
            // goes to cell 4.
            Assert.Equal("Red", protocols.Translation_ToStringCellValue(3, 4));
            // Field 3 (4, Yellow) goes to cell 7. Field 4 (6, Orange) wraps to cell 0.
            Assert.Equal("Yellow", protocols.Translation_ToStringCellValue(3, 7));
            Assert.Equal("Orange", protocols.Translation_ToStringCellValue(3, 0));
            // Field 7 (2, Green) lands in cell (4+7)%8 = 3.
            Assert.Equal("Green", protocols.Translation_ToStringCellValue(3, 3));
            // Face 2 keeps the Off from the all-faces frame.
            Assert.Equal("Off", protocols.Translation_ToStringCellValue(2, 0));

            // A frame of another kind changes nothing.
            Decode(buffer, 0, 3 << 5 | 12, 0x77, 0x77, 0x77, 0x77, 0x5A);
            // 3<<5|12 has index 12, which DecodingPacket does not read.
            Assert.Equal("Red", protocols.Translation_ToStringCellValue(3, 4));
        }

        [Fact]
        public void RotationReport_ReadsEachFacesNibble()
        {
            byte[] buffer = new byte[70];

            // Bytes 3..5 give the nibbles 3, B, 0, 0, B, 5 for faces 0..5 in that order.
            Decode(buffer, 0, 7, 1, 0x3B, 0x00, 0xB5, 0x5A);

            // 3 reads CW and 11 reads CCW. Every other value, here 0 and 5, reads "0".
            Assert.Equal("CW", protocols.Translation_ToStringDirection(0));
            Assert.Equal("CCW", protocols.Translation_ToStringDirection(1));
            Assert.Equal("0", protocols.Translation_ToStringDirection(2));
            Assert.Equal("CCW", protocols.Translation_ToStringDirection(4));
            Assert.Equal("0", protocols.Translation_ToStringDirection(5));

            // Index 7 without b2 = 1 is no rotation report.
            Decode(buffer, 0, 7, 3, 0x00, 0x00, 0x00, 0x5A);
            // Face 0 still holds its earlier 3.
            Assert.Equal("CW", protocols.Translation_ToStringDirection(0));
        }

        [Fact]
        public void SolveFace_FollowsTheFrontFace()
        {
            // These four faces have a right face. White and Yellow have none.
            string[] fronts = { "Green", "Orange", "Blue", "Red" };
            // Faces turned by F, R, L, U, D, B for each front face.
            string[,] turned =
            {
                { "Green", "Orange", "Red", "Yellow", "White", "Blue" },
                { "Orange", "Blue", "Green", "Yellow", "White", "Red" },
                { "Blue", "Red", "Orange", "Yellow", "White", "Green" },
                { "Red", "Green", "Blue", "Yellow", "White", "Orange" },
            };
            string moves = "FRLUDB";

            for (int front = 0; front < 4; front++)
            {
                for (int move = 0; move < 6; move++)
                {
                    // Converts the expected face name to its number, so both sides compare as
                    // ints.
                    int face = protocols.Translation_ToIntFaceName(turned[front, move]);
                    // _CW and _CCW give the same face, because only move/2 picks the case.
                    Assert.Equal(face, protocols.Translation_ToIntSolveFace(fronts[front], moves[move] + "_CW"));
                    Assert.Equal(face, protocols.Translation_ToIntSolveFace(fronts[front], moves[move] + "_CCW"));
                }
            }

            // White has no right face (-1), so any move returns -1.
            Assert.Equal(-1, protocols.Translation_ToIntSolveFace("White", "F_CW"));
            // An unknown move also returns -1.
            Assert.Equal(-1, protocols.Translation_ToIntSolveFace("Green", "X_CW"));
        }

        [Fact]
        public void Notes_CountUpFromC_AndAnythingElseRests()
        {
            string[] notes = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B", "Rest" };

            for (int note = 0; note < notes.Length; note++)
            {
                // Each note's number is its position in the list, so Rest is 12.
                Assert.Equal(note, protocols.Translation_ToIntNote(notes[note]));
            }
            // Any text not in the list rests (12), unlike the other translations, which give -1.
            Assert.Equal(12, protocols.Translation_ToIntNote("H"));
        }

        [Fact]
        public void MenuTexts_TranslateInCodeOrder_AndUnknownGivesMinusOne()
        {
            Assert.Equal(4, protocols.Translation_ToIntFaceName("Red"));
            // Colour index 5 has no name, so Orange is 6 and Skip is 8.
            Assert.Equal(6, protocols.Translation_ToIntColorName("Orange"));
            Assert.Equal(8, protocols.Translation_ToIntColorName("Skip"));
            Assert.Equal(6, protocols.Translation_ToIntRotationToProtocols("180"));
            Assert.Equal(3, protocols.Translation_ToIntDirectionToProtocols("Passive"));
            Assert.Equal(1, protocols.Translation_ToIntBrakeStatus("NonBrake"));
            Assert.Equal(7, protocols.Translation_ToIntRecordIndex("Dice"));
            Assert.Equal("Best", protocols.Translation_ToStringRecordTime(5));
            Assert.Equal("Mode1", protocols.Translation_ToStringRecordIndex(0));

            // Unknown texts give Array.IndexOf's -1.
            Assert.Equal(-1, protocols.Translation_ToIntFaceName("Purple"));
            Assert.Equal(-1, protocols.Translation_ToIntColorName("Purple"));
            Assert.Equal(-1, protocols.Translation_ToIntRotationToProtocols("45"));
            Assert.Equal(-1, protocols.Translation_ToIntPlayMode("Maybe"));
        }
    }
}
