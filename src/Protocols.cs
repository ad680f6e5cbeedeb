using System;

namespace eX_Mars_Cube
{
    /// <summary>
    /// Builds the packets sent to the cube, translates Scratch's menu texts into the cube's numbers,
    /// and keeps the cube's state as decoded from its replies. Every frame starts with 0x00 and ends
    /// with 0x5A; byte 1 holds the index in its low 5 bits and the face in its high 3 bits.
    /// </summary>
    internal class Protocols
    {
        #region << Value >>

        public enum PacketTypeEnum { UsbProtocol, ByteProtocol }

        /// <summary>
        /// ByteProtocol packets have 7 bytes; UsbProtocol packets add 0x07, 0xFD, 0xFE, 0xFE.
        /// </summary>
        public PacketTypeEnum PacketType { get; set; } = PacketTypeEnum.ByteProtocol;

        private static readonly string[] faceNames = { "Green", "Blue", "White", "Yellow", "Red", "Orange" };
        // Index 5 is not a colour the cube uses.
        private static readonly string[] colorNames = { "Off", "Red", "Green", "Blue", "Yellow", null, "Orange", "White", "Skip" };
        private static readonly string[] rotationNames = { "0", "30", "60", "90", "120", "150", "180" };
        private static readonly string[] directionNames = { "Brake", "CW", "CCW", "Passive" };
        private static readonly string[] onOffNames = { "Off", "On" };
        private static readonly string[] brakeNames = { "Brake", "NonBrake" };
        private static readonly string[] noteNames = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B", "Rest" };
        private static readonly string[] recordIndexNames = { "Mode1", "Mode2", "Mode3", "Mode4", "Mode5", "Mode6", "Mode7", "Dice" };
        private static readonly string[] recordTimeNames = { "Latest", "Second", "Third", "Fourth", "Fifth", "Best" };
        // Two moves a face, in the order F, R, L, U, D, B.
        private static readonly string[] solveNames = { "F_CW", "F_CCW", "R_CW", "R_CCW", "L_CW", "L_CCW", "U_CW", "U_CCW", "D_CW", "D_CCW", "B_CW", "B_CCW" };

        // The colour of each face's centre, and the face on the right of each front face (-1: not a
        // front face). The face on the left is the one opposite the right face.
        private static readonly int[] centerColors = { 2, 3, 7, 4, 1, 6 };
        private static readonly int[] rightFaces = { 5, 4, -1, -1, 0, 1 };
        // The cell that the first field of a sensing frame holds, for each face.
        private static readonly int[] startCells = { 6, 0, 6, 4, 6, 4 };

        private readonly int[,] cells = new int[6, 8];
        private readonly int[] rotations = new int[6];
        private readonly int[,] records = new int[8, 6];
        private int recordIndex = 0;

        #endregion << Value >>

        #region << Make Packet >>

        private byte[] MakePacket(int indexByte, int p1, int p2, int p3, int p4)
        {
            byte[] packet = new byte[PacketType == PacketTypeEnum.UsbProtocol ? 11 : 7];

            packet[1] = (byte)indexByte;
            packet[2] = (byte)p1;
            packet[3] = (byte)p2;
            packet[4] = (byte)p3;
            packet[5] = (byte)p4;
            packet[6] = 0x5A;

            if (PacketType == PacketTypeEnum.UsbProtocol)
            {
                packet[7] = 0x07;
                packet[8] = 0xFD;
                packet[9] = 0xFE;
                packet[10] = 0xFE;
            }
            return packet;
        }

        public byte[] MakePacket_SensingRequest(int faceName)
        {
            return MakePacket(faceName << 5 | 28, 0xFF, 0xFF, 0xFF, 0xFF);
        }

        public byte[] MakePacket_SetMenu(int menu, int depth)
        {
            return MakePacket(0, 11, menu, depth, 0xFF);
        }

        public byte[] MakePacket_SetExitMode()
        {
            return MakePacket_SetMenu(10, 10);
        }

        public byte[] MakePacket_SetPlayMode(int playMode)
        {
            return MakePacket(0, 30, 3, playMode, 0xFF);
        }

        public byte[] MakePacket_SetUserMode(int userMode)
        {
            return MakePacket(0, 30, 1, userMode, 0xFF);
        }

        public byte[] MakePacket_SetBrakeStatus(int brakeStatus)
        {
            return brakeStatus == 0 ? MakePacket_SetMenu(13, 4) : MakePacket_SetMenu(9, 3);
        }

        public byte[] MakePacket_SetInitColor()
        {
            return MakePacket(7, 2, 0, 0, 0);
        }

        public byte[] MakePacket_WriteCenterColor(int faceName, int color)
        {
            return MakePacket(faceName << 5 | 9, color, 0, 0, 0);
        }

        public byte[] MakePacket_WriteCellColor(int faceName, int color1, int color2, int color3, int color4, int color5, int color6, int color7, int color8)
        {
            return MakePacket(faceName << 5 | 11, color1 << 4 | color2, color3 << 4 | color4, color5 << 4 | color6, color7 << 4 | color8);
        }

        public byte[] MakePacket_WritePosDirTor(int faceName, int position, int direction, int torque)
        {
            return MakePacket(faceName << 5 | 12, position, direction, torque, 0);
        }

        /// <summary>
        /// p2..p4 as one 24-bit value: face 0 in the top nibble, face 5 in the bottom one.
        /// </summary>
        private static int RotationField(int faceName, int rotation)
        {
            return rotation << (20 - 4 * faceName);
        }

        private byte[] MakePacket_Rotate(int mode, int field)
        {
            return MakePacket(7, mode, field >> 16, field >> 8, field);
        }

        public byte[] MakePacket_WriteRotateLED(int faceName, int rotation)
        {
            return MakePacket_Rotate(1, RotationField(faceName, rotation));
        }

        public byte[] MakePacket_WriteRotateFace(int faceName, int rotation)
        {
            return MakePacket_Rotate(3, RotationField(faceName, rotation));
        }

        public byte[] MakePacket_WriteRotateFaces(int faceName0, int rotation0, int faceName1, int rotation1)
        {
            return MakePacket_Rotate(3, RotationField(faceName0, rotation0) | RotationField(faceName1, rotation1));
        }

        /// <summary>
        /// The record frames that answer this request are stored under recordIndex.
        /// </summary>
        public byte[] MakePacket_WriteGetRecord(int recordIndex)
        {
            this.recordIndex = recordIndex;
            return MakePacket(7 << 5 | 8, recordIndex, 0xFF, 0xFF, 0xFF);
        }

        #endregion << Make Packet >>

        #region << Translation >>

        public int Translation_ToIntPlayMode(string text) => Array.IndexOf(onOffNames, text);

        public int Translation_ToIntUserMode(string text) => Array.IndexOf(onOffNames, text);

        public int Translation_ToIntBrakeStatus(string text) => Array.IndexOf(brakeNames, text);

        public int Translation_ToIntFaceName(string text) => Array.IndexOf(faceNames, text);

        public int Translation_ToIntColorName(string text) => Array.IndexOf(colorNames, text);

        public int Translation_ToIntDirectionToProtocols(string text) => Array.IndexOf(directionNames, text);

        public int Translation_ToIntRotationToProtocols(string text) => Array.IndexOf(rotationNames, text);

        public int Translation_ToIntRecordIndex(string text) => Array.IndexOf(recordIndexNames, text);

        /// <summary>
        /// A text that is not a note is a rest (12).
        /// </summary>
        public int Translation_ToIntNote(string text)
        {
            int note = Array.IndexOf(noteNames, text);
            return note < 0 ? 12 : note;
        }

        /// <summary>
        /// The face that the move turns while frontFace faces the player with Yellow up.
        /// </summary>
        public int Translation_ToIntSolveFace(string frontFace, string solve)
        {
            int front = Translation_ToIntFaceName(frontFace);
            int move = Array.IndexOf(solveNames, solve);

            if (front < 0 || move < 0 || rightFaces[front] < 0)
            {
                return -1;
            }

            switch (move / 2)
            {
                case 0: return front;
                case 1: return rightFaces[front];
                case 2: return rightFaces[front] ^ 1;
                case 3: return 3;   // U: Yellow
                case 4: return 2;   // D: White
                default: return front ^ 1;
            }
        }

        private static string ToName(string[] names, int value)
        {
            return value >= 0 && value < names.Length && names[value] != null ? names[value] : value.ToString();
        }

        public string Translation_ToStringFaceValue(int faceValue) => ToName(faceNames, faceValue);

        /// <summary>
        /// Cell 8 is the centre, always the face's own colour; cells 0..7 are as the cube last reported.
        /// </summary>
        public string Translation_ToStringCellValue(int faceValue, int cellValue)
        {
            return ToName(colorNames, cellValue == 8 ? centerColors[faceValue] : cells[faceValue, cellValue]);
        }

        public string Translation_ToStringDirection(int faceValue)
        {
            return rotations[faceValue] == 3 ? "CW" : rotations[faceValue] == 11 ? "CCW" : "0";
        }

        public string Translation_ToStringRecordTime(int recordTimeValue) => ToName(recordTimeNames, recordTimeValue);

        public string Translation_ToStringRecordIndex(int recordIndex) => ToName(recordIndexNames, recordIndex);

        public int GetRecord(int recordIndex, int recordTimeValue)
        {
            return records[recordIndex, recordTimeValue];
        }

        #endregion << Translation >>

        #region << Decoding >>

        /// <summary>
        /// Reads one frame from the cube into the kept state. The kind of frame is told by byte 1;
        /// a frame of any other kind is ignored.
        /// </summary>
        public void DecodingPacket(byte[] buffer)
        {
            int index = buffer[1] & 0x1F;
            int face = buffer[1] >> 5;

            if (index == 28 && face == 7)
            {
                // All faces: eight 3-bit fields a face in three bytes, most significant bits first.
                for (int faceValue = 0; faceValue < 6; faceValue++)
                {
                    int fields = buffer[2 + 3 * faceValue] << 16 | buffer[3 + 3 * faceValue] << 8 | buffer[4 + 3 * faceValue];

                    for (int field = 0; field < 8; field++)
                    {
                        cells[faceValue, (startCells[faceValue] + field) % 8] = (fields >> (21 - 3 * field)) & 0x07;
                    }
                }
            }
            else if (index == 28 && face < 6)
            {
                // One face: eight 4-bit fields, high nibble first.
                for (int field = 0; field < 8; field++)
                {
                    cells[face, (startCells[face] + field) % 8] = (buffer[2 + field / 2] >> (field % 2 == 0 ? 4 : 0)) & 0x0F;
                }
            }
            else if (index == 7 && buffer[2] == 1)
            {
                for (int faceValue = 0; faceValue < 6; faceValue++)
                {
                    rotations[faceValue] = (buffer[3 + faceValue / 2] >> (faceValue % 2 == 0 ? 4 : 0)) & 0x0F;
                }
            }
            else if (index == 9 && buffer[2] < 6 && recordIndex >= 0 && recordIndex < 8)
            {
                records[recordIndex, buffer[2]] = buffer[3] << 16 | buffer[4] << 8 | buffer[5];
            }
        }

        #endregion << Decoding >>
    }
}
