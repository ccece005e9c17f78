/*
 * Mirrors one player record held in memory at two addresses: attribute, flag and position bytes at
 * offsets from BaseAddress, and the name strings starting at NameAddress. The private constructor
 * builds descriptor objects that pair each field's byte offset with its loaded value, and the
 * public properties read and write those values. Load pulls every group from memory through
 * Common.MemoryOperator, and Save pushes them back. Many bytes hold a 7-bit number in bits 0-6 and
 * a flag in bit 7, or several small packed fields, so most writes first read the byte and change
 * only the bits that field owns. Construct with both addresses, call Load before using the
 * properties, and call Save after editing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace drateren.Plugins
{
    /// <summary>
    /// Holds the editable copy of one record. The descriptor fields fix the layout, and the plain
    /// bool and string fields hold values that have no descriptor. Every memory access passes
    /// GameName, so one instance only ever talks to that one target.
    /// </summary>
    [Serializable]
    public class Player
    {
        /// <summary>
        /// Each DataValue&lt;int&gt; pairs an offset relative to BaseAddress (its Address) with the
        /// number last loaded or set (its Value). The offsets are assigned once in the private
        /// constructor, so together these fields describe the record layout.
        /// </summary>
        private DataValue<int> _AgeData;
        private DataValue<int> _AttackData;
        private DataValue<int> _BalanceData;
        private DataValue<int> _BallSpeedData;
        private DataValue<int> _ControlBallData;
        private DataValue<int> _DefenceData;
        private DataValue<int> _FreeKickData;
        private DataValue<int> _GKValueData;
        private DataValue<int> _HeadData;
        /// <summary>
        /// Shares offset 0x1A with _UnusedFootUseData. LoadComboBox and SaveComboBox split that one
        /// byte between the two values, so neither descriptor is read on its own.
        /// </summary>
        private DataValue<int> _InjuredData;
        private DataValue<int> _JumpData;
        private DataValue<int> _LongPassExactData;
        private DataValue<int> _LongPassSpeedData;
        private DataValue<int> _MaxSpeedData;
        private DataValue<int> _PhisicalData;
        private DataValue<int> _ResponseData;
        private DataValue<int> _ShootExactData;
        private DataValue<int> _ShootPowerData;
        private DataValue<int> _ShortPassExactData;
        private DataValue<int> _ShortPassSpeedData;
        private DataValue<int> _SkillData;
        private DataValue<int> _SpeedUpData;
        /// <summary>
        /// Total is read and written as a 2-byte value shifted by 5 bits, unlike the 7-bit
        /// attributes, so it is kept out of BasicAttr.
        /// </summary>
        private DataValue<int> _TotalData;
        private DataValue<int> _TurnData;
        private DataValue<int> _UnusedFootExactData;
        private DataValue<int> _UnusedFootUseData;
        private DataValue<int> _WillPowerData;

        /// <summary>
        /// Each Data&lt;bool&gt; here holds a byte offset and a flag that lives in bit 7 of that
        /// byte. The low 7 bits of the same byte usually belong to a BasicAttr value.
        /// </summary>
        private Data<bool> AMFData;
        /// <summary>
        /// Absolute address that every descriptor offset is added to. Nation, Total and Age use
        /// negative offsets, so the record starts a few bytes before this address.
        /// </summary>
        private int BaseAddress;
        /// <summary>
        /// The attributes that Load and Save handle the same way, as the low 7 bits of one byte.
        /// The AddRange call in the constructor sets the order the loops follow.
        /// </summary>
        private List<DataValue<int>> BasicAttr;
        private Data<bool> CBData;
        private Data<bool> CFData;
        private Data<bool> CMFData;
        private Data<bool> DMFData;
        /// <summary>
        /// Passed unchanged to every ReadMemoryValue and WriteMemoryValue call to pick the memory
        /// target. It is readonly and set only in the private constructor.
        /// </summary>
        private readonly string GameName;
        private Data<bool> GKData;
        /// <summary>
        /// The H_ descriptors are bit-7 flags like the positions. They are read and written only by
        /// LoadHiddenAttr and SaveHiddenAttr.
        /// </summary>
        private Data<bool> H_Assistance;
        private Data<bool> H_Beattheoffsidetrap;
        private Data<bool> H_Dribbin;
        private Data<bool> H_Foxinbox;
        private Data<bool> H_Hidden_Shootonsight;
        private Data<bool> H_Longshots;
        private Data<bool> H_Midway;
        private Data<bool> H_Prefersideway;
        private Data<bool> H_Scorable;
        private Data<bool> H_Skilleddribb;
        /// <summary>
        /// Start of the player name. The shirt name starts 46 (0x2E) bytes later. Both are
        /// zero-terminated byte strings, independent of BaseAddress.
        /// </summary>
        private int NameAddress;
        private DataValue<int> NationData;
        private Data<bool> RBData;
        private Data<bool> LBData;
        private Data<bool> LMFData;
        private Data<bool> RMFData;
        private Data<bool> SSData;
        private Data<bool> SWData;
        private Data<bool> LWFData;
        private Data<bool> RWFData;
        /// <summary>
        /// Uses offset 0x1B, the same byte as _UnusedFootExactData. State occupies bits 0-2 and
        /// UnusedFootExact occupies bits 3-5.
        /// </summary>
        private DataValue<int> 竞技状态;
        /// <summary>
        /// _进攻意识 and _防守意识 are 2-bit values in bits 0-1 of the bytes at offsets 0x17 and 0x05. The
        /// rest of each byte is kept when they are saved.
        /// </summary>
        private DataValue<int> _进攻意识;
        private DataValue<int> _防守意识;

        private int height;
        private string name;
        /// <summary>
        /// Backing fields for the P properties. LoadSkills fills P01 to P18 from fixed bits at
        /// offsets 0x16 to 0x27.
        /// </summary>
        private bool p01;
        private bool p02;
        private bool p03;
        private bool p04;
        private bool p05;
        private bool p06;
        private bool p07;
        private bool p08;
        private bool p09;
        private bool p10;
        private bool p11;
        private bool p12;
        private bool p13;
        private bool p14;
        private bool p15;
        private bool p16;
        private bool p17;
        private bool p18;
        private bool p19;
        /// <summary>
        /// Backing fields for the S properties. LoadSkills fills S01 to S14 from single bits in the
        /// bytes at 0x1D to 0x28.
        /// </summary>
        private bool s01;
        private bool s02;
        private bool s03;
        private bool s04;
        private bool s05;
        private bool s06;
        private bool s07;
        private bool s08;
        private bool s09;
        private bool s10;
        private bool s11;
        private bool s12;
        private bool s13;
        private bool s14;
        private bool s15;
        private bool s16;
        private bool s17;
        private bool s18;
        private bool s19;
        private bool s20;
        private bool s21;
        private bool s22;
        private bool s23;
        private string shirtName;
        private UsedFeet usedFeet;

        /// <summary>
        /// Builds every descriptor with its offset and links the 7-bit ones into BasicAttr. It is
        /// private: outside callers must use the address constructor, and CopyNew uses this one
        /// with an object initializer.
        /// </summary>
        private Player()
        {
            this.GameName = "pes2012";
            this.BasicAttr = new List<DataValue<int>>(50);
            // Convert.ToInt32 with base 16 reads "FFFFFFF6" as the 32-bit pattern for -10, so
            // Nation sits 10 bytes before BaseAddress. "FFFFFFFA" below gives -6 for Age and
            // "FFFFFFF8" gives -8 for Total.
            this.NationData = new DataValue<int>(Convert.ToInt32("FFFFFFF6", 0x10), 0xffff);
            this._AgeData = new DataValue<int>(Convert.ToInt32("FFFFFFFA", 0x10), 0x63);
            this._TotalData = new DataValue<int>(Convert.ToInt32("FFFFFFF8", 0x10), 0xff);
            // Offsets 0x00 to 0x19 follow BaseAddress. They are not in declaration order: Response
            // is at 6 and SpeedUp at 7. Offsets 5 and 0x17 are left to 防守意识 and 进攻意识.
            this._AttackData = new DataValue<int>(Convert.ToInt32("0", 0x10), 0x7f);
            this._DefenceData = new DataValue<int>(Convert.ToInt32("1", 0x10), 0x7f);
            this._BalanceData = new DataValue<int>(Convert.ToInt32("2", 0x10), 0x7f);
            this._PhisicalData = new DataValue<int>(Convert.ToInt32("3", 0x10), 0x7f);
            this._MaxSpeedData = new DataValue<int>(Convert.ToInt32("4", 0x10), 0x7f);
            this._SpeedUpData = new DataValue<int>(Convert.ToInt32("7", 0x10), 0x7f);
            this._ResponseData = new DataValue<int>(Convert.ToInt32("6", 0x10), 0x7f);
            this._ControlBallData = new DataValue<int>(Convert.ToInt32("8", 0x10), 0x7f);
            this._BallSpeedData = new DataValue<int>(Convert.ToInt32("9", 0x10), 0x7f);
            this._ShortPassExactData = new DataValue<int>(Convert.ToInt32("A", 0x10), 0x7f);
            this._ShortPassSpeedData = new DataValue<int>(Convert.ToInt32("B", 0x10), 0x7f);
            this._LongPassExactData = new DataValue<int>(Convert.ToInt32("C", 0x10), 0x7f);
            this._LongPassSpeedData = new DataValue<int>(Convert.ToInt32("D", 0x10), 0x7f);
            this._ShootExactData = new DataValue<int>(Convert.ToInt32("E", 0x10), 0x7f);
            this._ShootPowerData = new DataValue<int>(Convert.ToInt32("F", 0x10), 0x7f);
            this._FreeKickData = new DataValue<int>(Convert.ToInt32("11", 0x10), 0x7f);
            this._TurnData = new DataValue<int>(Convert.ToInt32("12", 0x10), 0x7f);
            this._HeadData = new DataValue<int>(Convert.ToInt32("13", 0x10), 0x7f);
            this._JumpData = new DataValue<int>(Convert.ToInt32("14", 0x10), 0x7f);
            this._SkillData = new DataValue<int>(Convert.ToInt32("16", 0x10), 0x7f);
            this._WillPowerData = new DataValue<int>(Convert.ToInt32("18", 0x10), 0x7f);
            this._GKValueData = new DataValue<int>(Convert.ToInt32("19", 0x10), 0x7f);
            // The two foot fields are not in BasicAttr. LoadComboBox decodes them from bytes 0x1B
            // and 0x1A with their own shifts and masks.
            this._UnusedFootExactData = new DataValue<int>(Convert.ToInt32("1B", 0x10), 7);
            this._UnusedFootUseData = new DataValue<int>(Convert.ToInt32("1A", 0x10), 7);
            this._InjuredData = new DataValue<int>(Convert.ToInt32("1A", 0x10), 2);
            // The plain literal 0x1b is the same offset as the "1B" string above, so State and
            // UnusedFootExact read the same byte.
            this.竞技状态 = new DataValue<int>(0x1b, 8);
            this._进攻意识 = new DataValue<int>(Convert.ToInt32("17", 0x10), 3);
            this._防守意识 = new DataValue<int>(Convert.ToInt32("5", 0x10), 3);
            // Each position flag is bit 7 of a byte whose low 7 bits hold an attribute. For
            // example, CF at 0x0B shares its byte with ShortPassSpeed and GK at 0x00 shares with
            // Attack. This is why the attribute and position saves each keep the other's bits.
            this.CFData = new Data<bool>(Convert.ToInt32("B", 0x10));
            this.SSData = new Data<bool>(Convert.ToInt32("A", 0x10));
            this.LWFData = new Data<bool>(Convert.ToInt32("12", 0x10));
            this.RWFData = new Data<bool>(Convert.ToInt32("14", 0x10));
            this.AMFData = new Data<bool>(Convert.ToInt32("8", 0x10));
            this.LMFData = new Data<bool>(Convert.ToInt32("F", 0x10));
            this.RMFData = new Data<bool>(Convert.ToInt32("10", 0x10));
            this.CMFData = new Data<bool>(Convert.ToInt32("6", 0x10));
            this.DMFData = new Data<bool>(Convert.ToInt32("4", 0x10));
            this.RBData = new Data<bool>(Convert.ToInt32("E", 0x10));
            this.LBData = new Data<bool>(Convert.ToInt32("D", 0x10));
            this.CBData = new Data<bool>(Convert.ToInt32("2", 0x10));
            this.SWData = new Data<bool>(Convert.ToInt32("1", 0x10));
            this.GKData = new Data<bool>(Convert.ToInt32("0", 0x10));
            // Hidden flags also use bit 7, at offsets 0x0D to 0x19. These are among the bytes that
            // already carry attributes and positions, so only bit 7 is ever changed for them.
            this.H_Midway = new Data<bool>(Convert.ToInt32("D", 0x10));
            this.H_Dribbin = new Data<bool>(Convert.ToInt32("E", 0x10));
            this.H_Skilleddribb = new Data<bool>(Convert.ToInt32("F", 0x10));
            this.H_Hidden_Shootonsight = new Data<bool>(Convert.ToInt32("10", 0x10));
            this.H_Assistance = new Data<bool>(Convert.ToInt32("12", 0x10));
            this.H_Scorable = new Data<bool>(Convert.ToInt32("14", 0x10));
            this.H_Foxinbox = new Data<bool>(Convert.ToInt32("16", 0x10));
            this.H_Longshots = new Data<bool>(Convert.ToInt32("18", 0x10));
            this.H_Beattheoffsidetrap = new Data<bool>(Convert.ToInt32("17", 0x10));
            this.H_Prefersideway = new Data<bool>(Convert.ToInt32("19", 0x10));
            // Age is included even though it sits at -6, because it is also stored as a 7-bit
            // byte. Total, Nation and the packed fields need different widths or shifts and are
            // handled separately.
            this.BasicAttr.AddRange(new DataValue<int>[] { this._AgeData, this._AttackData, this._DefenceData, this._BalanceData, this._PhisicalData, this._MaxSpeedData, this._SpeedUpData, this._ResponseData, this._ControlBallData, this._BallSpeedData, this._ShortPassExactData, this._LongPassExactData, this._LongPassSpeedData, this._ShortPassSpeedData, this._ShootExactData, this._ShootPowerData, this._FreeKickData, this._TurnData, this._HeadData, this._JumpData, this._SkillData, this._WillPowerData, this._GKValueData });
        }

        /// <summary>
        /// Chains to the private constructor so that all descriptors exist before the addresses are
        /// set. Load and Save both rely on BaseAddress and NameAddress being set here.
        /// </summary>
        public Player(int baseAddr, int nameAddr):this()
        {
            this.BaseAddress = baseAddr;
            this.NameAddress = nameAddr;
        }

        /// <summary>
        /// Returns the ten hidden-flag descriptors in a fixed order. LoadHiddenAttr depends on that
        /// order when it copies results back by index 0 to 9. The elements are the field objects
        /// themselves, not copies.
        /// </summary>
        private Data<bool>[] BuildHiddenAttributes()
        {
            Data<bool>[] attrs = new Data<bool>[10];
            attrs[0] = this.H_Midway;
            attrs[1] = this.H_Dribbin;
            attrs[2] = this.H_Skilleddribb;
            attrs[3] = this.H_Hidden_Shootonsight;
            attrs[4] = this.H_Assistance;
            attrs[5] = this.H_Scorable;
            attrs[6] = this.H_Foxinbox;
            attrs[7] = this.H_Longshots;
            attrs[8] = this.H_Beattheoffsidetrap;
            attrs[9] = this.H_Prefersideway;
            return attrs;
        }

        /// <summary>
        /// Returns the fourteen position descriptors. The order only drives the loops. Because the
        /// elements are the field objects themselves, setting an element's Value in LoadPosition
        /// updates the matching property directly.
        /// </summary>
        private Data<bool>[] BuildPositions()
        {
            Data<bool>[] positions = new Data<bool>[14];
            positions[0] = this.CFData;
            positions[1] = this.SSData;
            positions[2] = this.LWFData;
            positions[3] = this.RWFData;
            positions[4] = this.AMFData;
            positions[5] = this.LMFData;
            positions[6] = this.RMFData;
            positions[7] = this.DMFData;
            positions[8] = this.CMFData;
            positions[9] = this.LBData;
            positions[10] = this.RBData;
            positions[11] = this.CBData;
            positions[12] = this.SWData;
            positions[13] = this.GKData;
            return positions;
        }

        /// <summary>
        /// Builds a separate Player through the private constructor and copies each value through
        /// its property, so the copy gets fresh descriptors. BaseAddress and NameAddress are copied
        /// too, so calling Save on the copy writes to the same record in memory.
        /// </summary>
        public Player CopyNew()
        {
            // There is no CMF property, so the nested initializer sets CMFData.Value on the new
            // instance's own descriptor. 进攻意识 and 防守意识 are copied from the raw fields, which skips
            // the clamp in their getters.
            return new Player { Name = this.Name, Nation = this.Nation, ShirtName = this.ShirtName, 
                Age = this.Age, AMF = this.AMF, Attack = this.Attack, Balance = this.Balance, 
                BallSpeed = this.BallSpeed, BaseAddress = this.BaseAddress, NameAddress = this.NameAddress, LMF = this.LMF, 
                RMF = this.RMF, LWF = this.LWF, RWF = this.RWF, CMFData = { Value = this.CMFData.Value }, CB = this.CB, CF = this.CF, ControlBall = this.ControlBall, 
                Defence = this.Defence, DMF = this.DMF, FreeKick = this.FreeKick, GK = this.GK, 
                GKValue = this.GKValue, Head = this.Head, Height = this.Height, Hidden_Assistance = this.Hidden_Assistance, 
                Hidden_Beattheoffsidetrap = this.Hidden_Beattheoffsidetrap, Hidden_Dribbin = 
                this.Hidden_Dribbin, Hidden_Foxinbox = this.Hidden_Foxinbox, Hidden_Longshots = 
                this.Hidden_Longshots, Hidden_Midway = this.Hidden_Midway, Hidden_Prefersideway = 
                this.Hidden_Prefersideway, Hidden_Scorable = this.Hidden_Scorable, Hidden_Shootonsight = 
                this.Hidden_Shootonsight, Hidden_Skilleddribb = this.Hidden_Skilleddribb, Injured = 
                this.Injured, Jump = this.Jump, LongPassExact = this.LongPassExact, LongPassSpeed = 
                this.LongPassSpeed, MaxSpeed = this.MaxSpeed, P01 = this.P01, P02 = this.P02, P03 
                = this.P03, P04 = this.P04, P05 = this.P05, P06 = this.P06, P07 = this.P07, P08 = 
                this.P08, P09 = this.P09, P10 = this.P10, P11 = this.P11, P12 = this.P12, P13 = 
                this.P13, P14 = this.P14, P15 = this.P15, P16 = this.P16, P17 = this.P17, P18 = 
                this.P18, P19 = this.P19, Phisical = this.Phisical, Response = this.Response, S01 = 
                this.S01, S02 = this.S02, S03 = this.S03, S04 = this.S04, S05 = this.S05, S06 = this.S06,
                     S07 = this.S07, S08 = this.S08, S09 = this.S09, S10 = this.S10, S11 = this.S11, S12 = 
                this.S12, S13 = this.S13, S14 = this.S14, S15 = this.S15, S16 = this.S16, S17 = this.S17, S18 
                = this.S18, S19 = this.S19, S20 = this.S20, S21 = this.S21, S22 = this.S22, S23 = this.S23, 
                ShootExact = this.ShootExact, ShootPower = this.ShootPower, ShortPassExact = this.ShortPassExact, 
                ShortPassSpeed = this.ShortPassSpeed, Skill = this.Skill, SpeedUp = this.SpeedUp, SS = this.SS, 
                State = this.State, SW = this.SW, Total = this.Total, Turn = this.Turn, UnusedFootExact = 
                this.UnusedFootExact, UnusedFootUse = this.UnusedFootUse, UsedFeet = this.UsedFeet, LB 
                = this.LB, RB = this.RB, WillPower = this.WillPower, 进攻意识 = this._进攻意识.Value,
                     防守意识 = this._防守意识.Value };
        }

        /// <summary>
        /// Reads one byte at a time from addr until it reads a zero or has read 30 bytes. The zero
        /// byte is added before the loop test, so it stays in the list. For example, bytes 0x41
        /// 0x42 0x00 give a three-item list. Thirty non-zero bytes give a list with no terminator.
        /// </summary>
        private List<byte> GetName(int addr)
        {
            byte value;
            List<byte> bytes = new List<byte>(10);
            int count = 0;
            do
            {
                // ReadMemoryValue returns an int; the cast keeps its low 8 bits as the byte.
                value = (byte) Common.MemoryOperator.ReadMemoryValue(addr, this.GameName, 1);
                bytes.Add(value);
                addr++;
                count++;
            }
            while ((value != 0) && (count < 30));
            return bytes;
        }

        /// <summary>
        /// Reads the record in a fixed order: attributes (including the packed fields), name,
        /// nation, skills, then positions. Each step only reads memory and sets fields, so no step
        /// depends on another's result.
        /// </summary>
        public void Load()
        {
            LoadBaseAttributes();
            LoadName();
            LoadNation();
            LoadSkills();
            LoadPosition();
        }

        /// <summary>
        /// Fills each BasicAttr value from its own byte, then decodes Total and the packed fields
        /// through LoadComboBox.
        /// </summary>
        private void LoadBaseAttributes()
        {
            foreach (DataValue<int> data in this.BasicAttr)
            {
                // The & 127 drops bit 7, which belongs to a position, hidden or P flag. For
                // example, a byte 0xD0 gives 0x50, or 80.
                data.Value = Common.MemoryOperator.ReadMemoryValue(BaseAddress + data.Address, GameName, 1) & 127;
            }

            // Reads 2 bytes, shifts right by 5 and keeps 8 bits. For example, a read of 0x0CA0
            // (3232) gives 3232 >> 5 = 101.
            this.Total = Common.MemoryOperator.ReadMemoryValue(BaseAddress + this._TotalData.Address, GameName, 2) >> 5 & 255;
            LoadComboBox();
        }

        /// <summary>
        /// Decodes the bytes that pack more than one value, using shifts and masks that
        /// SaveComboBox reverses.
        /// </summary>
        private void LoadComboBox()
        {
            // Byte 0x1B keeps bits 0-5. For example, 0x5A & 63 = 26 (binary 011010), so
            // UnusedFootExact = 26 >> 3 = 3 and State = 26 & 7 = 2.
            int v = ReadMemory(BaseAddress + this._UnusedFootExactData.Address, 1) & 63;
            this.UnusedFootExact = v >> 3;
            this.State = v & 7;
            // Byte 0x1A is shifted right by 3 first. For example, 0x98 >> 3 = 19 (binary 10011),
            // so UnusedFootUse = 19 & 7 = 3 and Injured = (19 >> 3) & 3 = 2. Bits 0-2 of the byte
            // are not used.
            v = ReadMemory(BaseAddress + this._UnusedFootUseData.Address, 1) >> 3;
            this.UnusedFootUse = v & 7;
            this.Injured = (v >> 3) & 3;

            // The & 3 limits both values to 0-3. Bits 2-7 of bytes 0x17 and 0x05 are read
            // elsewhere or not at all.
            this._进攻意识.Value = ReadMemory(BaseAddress + _进攻意识.Address, 1) & 3;
            this._防守意识.Value = ReadMemory(BaseAddress + _防守意识.Address, 1) & 3;
        }

        /// <summary>
        /// Reads bit 7 at each hidden-flag offset into the descriptors, then assigns each one back
        /// through its property. Because the array holds the same objects as the H_ fields, these
        /// assignments set the values just read.
        /// </summary>
        private void LoadHiddenAttr()
        {
            Data<bool>[] hiddenAttrs = this.BuildHiddenAttributes();
            foreach (Data<bool> attr in hiddenAttrs)
            {
                attr.Value = (this.ReadMemory(this.BaseAddress + attr.Address, 1) & 128) == 128;
            }
            this.Hidden_Midway = hiddenAttrs[0].Value;
            this.Hidden_Dribbin = hiddenAttrs[1].Value;
            this.Hidden_Skilleddribb = hiddenAttrs[2].Value;
            this.Hidden_Shootonsight = hiddenAttrs[3].Value;
            this.Hidden_Assistance = hiddenAttrs[4].Value;
            this.Hidden_Scorable = hiddenAttrs[5].Value;
            this.Hidden_Foxinbox = hiddenAttrs[6].Value;
            this.Hidden_Longshots = hiddenAttrs[7].Value;
            this.Hidden_Beattheoffsidetrap = hiddenAttrs[8].Value;
            this.Hidden_Prefersideway = hiddenAttrs[9].Value;
        }

        /// <summary>
        /// The name is decoded as UTF-8 and the shirt name as ASCII, 46 bytes further on. GetName
        /// keeps the zero terminator, so each decoded string ends with a '\0' character whenever a
        /// terminator was found within 30 bytes.
        /// </summary>
        private void LoadName()
        {
            Name = Encoding.UTF8.GetString(this.GetName(this.NameAddress).ToArray());
            ShirtName = Encoding.ASCII.GetString(this.GetName(this.NameAddress + 46).ToArray());
        }

        private void LoadNation()
        {
            // Reads 2 bytes at offset -10 and keeps the low 8 bits. For example, a read of 0x0123
            // gives Nation 0x23.
            this.Nation = ReadMemory(BaseAddress + this.NationData.Address, 2) & 255;
        }

        /// <summary>
        /// Sets each position flag to true when bit 7 of its byte is set. A byte of 0x8A gives true
        /// and 0x0A gives false.
        /// </summary>
        private void LoadPosition()
        {
            Data<bool>[] positions = this.BuildPositions();
            for (int i = 0; i < positions.Length; i++)
            {
                Data<bool> position = positions[i];
                position.Value = (ReadMemory(BaseAddress + position.Address, 1) & 128) == 128;
            }
        }

        /// <summary>
        /// Each S and P flag is a single bit at a fixed offset. Bytes 0x21, 0x22, 0x23, 0x24, 0x27
        /// and 0x28 are read once and tested with separate masks. Flags stored in bit 7 of bytes
        /// 0x16 to 0x1F and 0x23 go through 读与80值. SaveSkills uses the same byte and bit for each
        /// flag.
        /// </summary>
        private void LoadSkills()
        {
            // Bits 0 and 1 of byte 0x24 become S01 and S02. The same byte is decoded again below
            // for P02 to P08, so S01 matches P02 and S02 matches P03.
            int flags = this.ReadMemory(this.BaseAddress + 0x24, 1);
            this.S01 = (flags & 1) == 1;
            this.S02 = (flags & 2) == 2;
            this.S03 = this.读与80值(this.BaseAddress + 0x1e);
            this.S04 = this.读与80值(this.BaseAddress + 0x1d);
            // Byte 0x21 supplies S06 (bit 1), S09 (bit 3) and S08 (bit 7). For example, 0x8A sets
            // all three.
            flags = this.ReadMemory(this.BaseAddress + 0x21, 1);
            this.S06 = (flags & 2) == 2;
            this.S08 = (flags & 0x80) == 0x80;
            this.S09 = (flags & 8) == 8;
            this.S10 = this.读与80值(this.BaseAddress + 0x1f);
            flags = this.ReadMemory(this.BaseAddress + 0x22, 1);
            this.S11 = (flags & 2) == 2;
            this.S12 = (flags & 1) == 1;
            // Byte 0x23 supplies S07 (bit 3) and S13 (bit 4), and bit 7 of the same byte is read
            // again below as P01.
            flags = this.ReadMemory(this.BaseAddress + 0x23, 1);
            this.S13 = (flags & 0x10) == 0x10;
            this.S07 = (flags & 8) == 8;
            // Byte 0x28 supplies S05 from bit 0 and S14 from bit 4. For example, 0x11 sets both
            // and 0x10 sets only S14.
            flags = this.ReadMemory(this.BaseAddress + 0x28, 1);
            this.S05 = (flags & 1) == 1;
            this.S14 = (flags & 0x10) == 0x10;
            this.P01 = this.读与80值(this.BaseAddress + 0x23);
            // Bits 0 to 6 of byte 0x24 become P02 to P08.
            List<bool> bits = this.连续的复选框(this.ReadMemory(this.BaseAddress + 0x24, 1), 7);
            this.P02 = bits[0];
            this.P03 = bits[1];
            this.P04 = bits[2];
            this.P05 = bits[3];
            this.P06 = bits[4];
            this.P07 = bits[5];
            this.P08 = bits[6];
            // Bits 0-5 of byte 0x25 become P09 to P14.
            bits = this.连续的复选框(this.ReadMemory(this.BaseAddress + 0x25, 1), 6);
            this.P09 = bits[0];
            this.P10 = bits[1];
            this.P11 = bits[2];
            this.P12 = bits[3];
            this.P13 = bits[4];
            this.P14 = bits[5];
            // Bits 0 and 1 of byte 0x27 become P15 and P16.
            flags = this.ReadMemory(this.BaseAddress + 0x27, 1);
            this.P15 = (flags & 1) == 1;
            this.P16 = (flags & 2) == 2;
            // P17 and P18 are bit 7 of bytes 0x16 and 0x17. The low bits of those bytes hold Skill
            // and 进攻意识.
            this.P17 = this.读与80值(this.BaseAddress + 0x16);
            this.P18 = this.读与80值(this.BaseAddress + 0x17);
        }

        /// <summary>
        /// Wraps ReadMemoryValue with the fixed GameName. The default size is 4 bytes, but every
        /// call in this class passes 1 or 2.
        /// </summary>
        private int ReadMemory(int addr, int size = 4)
        {
            return Common.MemoryOperator.ReadMemoryValue(addr, this.GameName, size);
        }

        /// <summary>
        /// Writes the groups in the same order Load reads them. Each group writes only its own
        /// bytes or bits, through read-modify-write where a byte is shared, so values loaded and
        /// left unchanged go back as they were.
        /// </summary>
        public void Save()
        {
            SaveBaseAttributes();
            SaveName();
            SaveNation();
            SaveSkills();
            SavePosition();
        }

        /// <summary>
        /// Writes each 7-bit attribute while keeping the flag in bit 7. Then it writes Total and
        /// the packed fields through SaveComboBox.
        /// </summary>
        private void SaveBaseAttributes()
        {
            int addr;
            int value;
            foreach (DataValue<int> attr in this.BasicAttr)
            {
                addr = this.BaseAddress + attr.Address;
                value = attr.Value;
                // ORs in the current bit 7 so that a position, hidden or P flag in the same byte
                // survives. For example, ShortPassSpeed 80 (0x50) over a byte 0x8A writes 0xD0, so
                // CF stays set.
                value |= Common.MemoryOperator.ReadMemoryValue(addr, this.GameName, 1) & 0x80;
                Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
            }
            // Reverses the load shift. For example, Total 101 becomes 101 << 5 = 3232, written as
            // 2 bytes at offset -8.
            value = this.Total << 5;
            addr = this.BaseAddress + this._TotalData.Address;
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 2);
            SaveComboBox();
        }

        /// <summary>
        /// Packs the shared-byte values back with the shifts LoadComboBox uses to unpack them. The
        /// two foot bytes are rebuilt from their fields alone, with no read first.
        /// </summary>
        private void SaveComboBox()
        {
            int addr = this.BaseAddress + this._UnusedFootExactData.Address;
            // For example, State 2 and UnusedFootExact 3 give 2 | 24 = 26 (0x1A), which is written
            // as the whole byte at 0x1B.
            int value = this.State | (this.UnusedFootExact << 3);
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
            addr = this.BaseAddress + this._UnusedFootUseData.Address;
            // For example, UnusedFootUse 3 and Injured 2 give (3 | 16) << 3 = 152 (0x98), the same
            // byte the load example decodes.
            value = (this.UnusedFootUse | (this.Injured << 3)) << 3;
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);

            addr = this.BaseAddress + _进攻意识.Address;
            // Reads the current byte and clears bits 0-1, so that bit 7 (P18) and the other bits
            // survive and the new 2-bit value replaces the old one.
            value = (this.ReadMemory(addr, 1) & ~3) | this._进攻意识.Value;
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);

            addr = this.BaseAddress + _防守意识.Address;
            // Same read-modify-write as for 进攻意识, at offset 0x05: bits 2-7 are kept and bits 0-1
            // take the stored value.
            value = (this.ReadMemory(addr, 1) & ~3) | this._防守意识.Value;
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
        }

        /// <summary>
        /// For each hidden flag, reads its byte and sets or clears only bit 7, so the attribute in
        /// bits 0-6 keeps its value.
        /// </summary>
        private void SaveHiddenAttr()
        {
            int addr;
            int value;
            foreach (Data<bool> attr in this.BuildHiddenAttributes())
            {
                addr = this.BaseAddress + attr.Address;
                value = this.ReadMemory(addr, 1);
                if (attr.Value)
                {
                    value |= 0x80;
                }
                else
                {
                    value &= 0x7f;
                }
                Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
            }
        }

        /// <summary>
        /// Name is encoded as UTF-8, where a non-ASCII character takes more than one byte.
        /// ShirtName uses ASCII, where each character not in ASCII becomes '?'. Neither write
        /// checks the byte count against the space before the next field.
        /// </summary>
        private void SaveName()
        {
            this.WriteName(Encoding.UTF8.GetBytes(this.Name), this.NameAddress);
            this.WriteName(Encoding.ASCII.GetBytes(this.ShirtName), this.NameAddress + 0x2e);
        }

        /// <summary>
        /// Writes Nation as a 2-byte value at offset -10. Its high byte becomes 0 whenever Nation
        /// is below 256.
        /// </summary>
        private void SaveNation()
        {
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + this.NationData.Address, this.GameName, this.Nation, 2);
        }

        /// <summary>
        /// For each position, reads its byte and sets or clears bit 7 from the flag, so the
        /// attribute in bits 0-6 stays as written by SaveBaseAttributes.
        /// </summary>
        private void SavePosition()
        {
            Data<bool>[] positions = this.BuildPositions();
            for (int i = 0; i < positions.Length; i++)
            {
                Data<bool> position = positions[i];
                int addr = this.BaseAddress + position.Address;
                int value = this.ReadMemory(addr, 1);
                // For example, with a byte of 0x50, true writes 0xD0 and false writes 0x50. With
                // 0xD0, false writes 0x50.
                value = position.Value ? (value | 0x80) : (value & 0x7f);
                Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
            }
        }

        /// <summary>
        /// Mirrors LoadSkills byte by byte. Each multi-flag byte is read, each bit is ORed in or
        /// cleared with the complement mask (0xFE clears bit 0, 0xFD bit 1, 0xF7 bit 3, 0xEF bit 4,
        /// 0x7F bit 7), and the byte is written back. The other bits are kept.
        /// </summary>
        private void SaveSkills()
        {
            int flags = this.ReadMemory(this.BaseAddress + 0x24, 1);
            // For example, byte 0x03 with S01 false becomes 0x03 & 0xFE = 0x02. With S02 also
            // false, the next line makes it 0x00.
            flags = this.S01 ? (flags | 1) : (flags & 0xfe);
            flags = this.S02 ? (flags | 2) : (flags & 0xfd);
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + 0x24, this.GameName, flags, 1);
            this.写与80值(this.BaseAddress + 0x1e, this.S03);
            this.写与80值(this.BaseAddress + 0x1d, this.S04);
            flags = this.ReadMemory(this.BaseAddress + 0x21, 1);
            flags = this.S06 ? (flags | 2) : (flags & 0xfd);
            flags = this.S08 ? (flags | 0x80) : (flags & 0x7f);
            flags = this.S09 ? (flags | 8) : (flags & 0xf7);
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + 0x21, this.GameName, flags, 1);
            this.写与80值(this.BaseAddress + 0x1f, this.S10);
            flags = this.ReadMemory(this.BaseAddress + 0x22, 1);
            flags = this.S11 ? (flags | 2) : (flags & 0xfd);
            flags = this.S12 ? (flags | 1) : (flags & 0xfe);
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + 0x22, this.GameName, flags, 1);
            flags = this.ReadMemory(this.BaseAddress + 0x23, 1);
            flags = this.S13 ? (flags | 0x10) : (flags & 0xef);
            flags = this.S07 ? (flags | 8) : (flags & 0xf7);
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + 0x23, this.GameName, flags, 1);
            flags = this.ReadMemory(this.BaseAddress + 0x28, 1);
            flags = this.S05 ? (flags | 1) : (flags & 0xfe);
            flags = this.S14 ? (flags | 0x10) : (flags & 0xef);
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + 0x28, this.GameName, flags, 1);
            // 写与80值 reads byte 0x23 again after the S13/S07 write above, so those bits are kept
            // while bit 7 takes P01.
            this.写与80值(this.BaseAddress + 0x23, this.P01);
            List<bool> list = new List<bool>();
            list.Add(this.P02);
            list.Add(this.P03);
            list.Add(this.P04);
            list.Add(this.P05);
            list.Add(this.P06);
            list.Add(this.P07);
            list.Add(this.P08);
            // The list order makes P02 bit 0 through P08 bit 6. 连续的复选框写入 builds the byte from
            // these seven flags only, so bit 7 of 0x24 is written as 0 and bits 0-1 take P02 and
            // P03.
            this.连续的复选框写入(list, this.BaseAddress + 0x24);
            List<bool> list2 = new List<bool>();
            list2.Add(this.P09);
            list2.Add(this.P10);
            list2.Add(this.P11);
            list2.Add(this.P12);
            list2.Add(this.P13);
            list2.Add(this.P14);
            // P09 to P14 become bits 0-5 of byte 0x25. Bits 6 and 7 are written as 0 because the
            // byte is built without reading it.
            this.连续的复选框写入(list2, this.BaseAddress + 0x25);
            flags = this.ReadMemory(this.BaseAddress + 0x27, 1);
            flags = this.P15 ? (flags | 1) : (flags & 0xfe);
            flags = this.P16 ? (flags | 2) : (flags & 0xfd);
            Common.MemoryOperator.WriteMemoryValue(this.BaseAddress + 0x27, this.GameName, flags, 1);
            // Sets bit 7 of bytes 0x16 and 0x17 while keeping the low bits that SaveBaseAttributes
            // and SaveComboBox wrote for Skill and 进攻意识.
            this.写与80值(this.BaseAddress + 0x16, this.P17);
            this.写与80值(this.BaseAddress + 0x17, this.P18);
        }

        /// <summary>
        /// Returns only Name. A null Name appends nothing, so the result is an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(100);
            builder.Append(this.Name);
            return builder.ToString();
        }

        /// <summary>
        /// Writes each byte at consecutive addresses, then one zero byte after the last. For
        /// example, three bytes at addr fill addr to addr+2 and the terminator goes at addr+3. An
        /// empty array writes only the terminator.
        /// </summary>
        private void WriteName(byte[] bytes, int addr)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, bytes[i], 1);
                addr++;
            }
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, 0, 1);
        }

        /// <summary>
        /// True when bit 7 of the byte at addr is set. For example, 0x80 and 0xFF give true and
        /// 0x7F gives false.
        /// </summary>
        private bool 读与80值(int addr)
        {
            return ((this.ReadMemory(addr, 1) & 0x80) == 0x80);
        }

        /// <summary>
        /// Splits the low count bits of value into a list, with bit 0 first. For example, value
        /// 0x05 and count 3 give [true, false, true]. Bits at or above count are ignored.
        /// </summary>
        private List<bool> 连续的复选框(int value, int count)
        {
            List<bool> bits = new List<bool>(count);
            for (int i = 0; i < count; i++)
            {
                // Math.Pow(2, i) is exact for these small i, so the cast gives the single-bit mask
                // 1, 2, 4 and so on.
                int mask = (int) Math.Pow(2.0, i);
                bits.Add((value & mask) >> i == 1);
            }
            return bits;
        }

        /// <summary>
        /// Reverses 连续的复选框: adds 2^i for each true entry at index i and writes the sum as one byte.
        /// For example, [true, false, true] gives 5. Bits beyond the list length are written as 0,
        /// since the old byte is not read.
        /// </summary>
        private void 连续的复选框写入(List<bool> list, int addr)
        {
            int value = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i])
                {
                    value += (int) Math.Pow(2.0, i);
                }
            }
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
        }

        /// <summary>
        /// Read-modify-write of bit 7 only. True ORs in 0x80 and false masks with 0x7F. For
        /// example, 0x45 becomes 0xC5 on true, and 0xC5 becomes 0x45 on false.
        /// </summary>
        private void 写与80值(int addr, bool appendOrCancel)
        {
            int value = this.ReadMemory(addr, 1);
            value = appendOrCancel ? (value | 0x80) : (value & 0x7f);
            Common.MemoryOperator.WriteMemoryValue(addr, this.GameName, value, 1);
        }

        /// <summary>
        /// Load fills this from the byte at offset -6, masked to 0-127. Save writes it back under
        /// that byte's existing bit 7.
        /// </summary>
        public int Age
        {
            get
            {
                return this._AgeData.Value;
            }
            set
            {
                this._AgeData.Value = value;
            }
        }

        /// <summary>
        /// Bit 7 of the byte at offset 0x08, which it shares with ControlBall.
        /// </summary>
        public bool AMF
        {
            get
            {
                return this.AMFData.Value;
            }
            set
            {
                this.AMFData.Value = value;
            }
        }

        public int Attack
        {
            get
            {
                return this._AttackData.Value;
            }
            set
            {
                this._AttackData.Value = value;
            }
        }

        public int Balance
        {
            get
            {
                return this._BalanceData.Value;
            }
            set
            {
                this._BalanceData.Value = value;
            }
        }

        public int BallSpeed
        {
            get
            {
                return this._BallSpeedData.Value;
            }
            set
            {
                this._BallSpeedData.Value = value;
            }
        }

        public bool CB
        {
            get
            {
                return this.CBData.Value;
            }
            set
            {
                this.CBData.Value = value;
            }
        }

        public bool CF
        {
            get
            {
                return this.CFData.Value;
            }
            set
            {
                this.CFData.Value = value;
            }
        }

        public int ControlBall
        {
            get
            {
                return this._ControlBallData.Value;
            }
            set
            {
                this._ControlBallData.Value = value;
            }
        }

        public int Defence
        {
            get
            {
                return this._DefenceData.Value;
            }
            set
            {
                this._DefenceData.Value = value;
            }
        }

        public bool DMF
        {
            get
            {
                return this.DMFData.Value;
            }
            set
            {
                this.DMFData.Value = value;
            }
        }

        public int FreeKick
        {
            get
            {
                return this._FreeKickData.Value;
            }
            set
            {
                this._FreeKickData.Value = value;
            }
        }

        public bool GK
        {
            get
            {
                return this.GKData.Value;
            }
            set
            {
                this.GKData.Value = value;
            }
        }

        public int GKValue
        {
            get
            {
                return this._GKValueData.Value;
            }
            set
            {
                this._GKValueData.Value = value;
            }
        }

        public int Head
        {
            get
            {
                return this._HeadData.Value;
            }
            set
            {
                this._HeadData.Value = value;
            }
        }

        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public bool Hidden_Assistance
        {
            get
            {
                return this.H_Assistance.Value;
            }
            set
            {
                this.H_Assistance.Value = value;
            }
        }

        public bool Hidden_Beattheoffsidetrap
        {
            get
            {
                return this.H_Beattheoffsidetrap.Value;
            }
            set
            {
                this.H_Beattheoffsidetrap.Value = value;
            }
        }

        public bool Hidden_Dribbin
        {
            get
            {
                return this.H_Dribbin.Value;
            }
            set
            {
                this.H_Dribbin.Value = value;
            }
        }

        public bool Hidden_Foxinbox
        {
            get
            {
                return this.H_Foxinbox.Value;
            }
            set
            {
                this.H_Foxinbox.Value = value;
            }
        }

        public bool Hidden_Longshots
        {
            get
            {
                return this.H_Longshots.Value;
            }
            set
            {
                this.H_Longshots.Value = value;
            }
        }

        public bool Hidden_Midway
        {
            get
            {
                return this.H_Midway.Value;
            }
            set
            {
                this.H_Midway.Value = value;
            }
        }

        public bool Hidden_Prefersideway
        {
            get
            {
                return this.H_Prefersideway.Value;
            }
            set
            {
                this.H_Prefersideway.Value = value;
            }
        }

        public bool Hidden_Scorable
        {
            get
            {
                return this.H_Scorable.Value;
            }
            set
            {
                this.H_Scorable.Value = value;
            }
        }

        public bool Hidden_Shootonsight
        {
            get
            {
                return this.H_Hidden_Shootonsight.Value;
            }
            set
            {
                this.H_Hidden_Shootonsight.Value = value;
            }
        }

        public bool Hidden_Skilleddribb
        {
            get
            {
                return this.H_Skilleddribb.Value;
            }
            set
            {
                this.H_Skilleddribb.Value = value;
            }
        }

        /// <summary>
        /// Two bits, taken from bits 6-7 of the byte at 0x1A, so a loaded value is 0-3.
        /// </summary>
        public int Injured
        {
            get
            {
                return this._InjuredData.Value;
            }
            set
            {
                this._InjuredData.Value = value;
            }
        }

        public int Jump
        {
            get
            {
                return this._JumpData.Value;
            }
            set
            {
                this._JumpData.Value = value;
            }
        }

        public int LongPassExact
        {
            get
            {
                return this._LongPassExactData.Value;
            }
            set
            {
                this._LongPassExactData.Value = value;
            }
        }

        public int LongPassSpeed
        {
            get
            {
                return this._LongPassSpeedData.Value;
            }
            set
            {
                this._LongPassSpeedData.Value = value;
            }
        }

        public int MaxSpeed
        {
            get
            {
                return this._MaxSpeedData.Value;
            }
            set
            {
                this._MaxSpeedData.Value = value;
            }
        }

        /// <summary>
        /// Decoded as UTF-8 from at most 30 bytes at NameAddress. The trailing '\0' that GetName
        /// keeps is part of the string.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Loaded as the low 8 bits of a 2-byte read at offset -10, so a loaded value is 0-255.
        /// </summary>
        public int Nation
        {
            get
            {
                return this.NationData.Value;
            }
            set
            {
                this.NationData.Value = value;
            }
        }

        /// <summary>
        /// Bit 7 of byte 0x23. The low bits of that byte hold S07 and S13.
        /// </summary>
        public bool P01
        {
            get
            {
                return this.p01;
            }
            set
            {
                this.p01 = value;
            }
        }

        public bool P02
        {
            get
            {
                return this.p02;
            }
            set
            {
                this.p02 = value;
            }
        }

        public bool P03
        {
            get
            {
                return this.p03;
            }
            set
            {
                this.p03 = value;
            }
        }

        public bool P04
        {
            get
            {
                return this.p04;
            }
            set
            {
                this.p04 = value;
            }
        }

        public bool P05
        {
            get
            {
                return this.p05;
            }
            set
            {
                this.p05 = value;
            }
        }

        public bool P06
        {
            get
            {
                return this.p06;
            }
            set
            {
                this.p06 = value;
            }
        }

        public bool P07
        {
            get
            {
                return this.p07;
            }
            set
            {
                this.p07 = value;
            }
        }

        public bool P08
        {
            get
            {
                return this.p08;
            }
            set
            {
                this.p08 = value;
            }
        }

        public bool P09
        {
            get
            {
                return this.p09;
            }
            set
            {
                this.p09 = value;
            }
        }

        public bool P10
        {
            get
            {
                return this.p10;
            }
            set
            {
                this.p10 = value;
            }
        }

        public bool P11
        {
            get
            {
                return this.p11;
            }
            set
            {
                this.p11 = value;
            }
        }

        public bool P12
        {
            get
            {
                return this.p12;
            }
            set
            {
                this.p12 = value;
            }
        }

        public bool P13
        {
            get
            {
                return this.p13;
            }
            set
            {
                this.p13 = value;
            }
        }

        public bool P14
        {
            get
            {
                return this.p14;
            }
            set
            {
                this.p14 = value;
            }
        }

        public bool P15
        {
            get
            {
                return this.p15;
            }
            set
            {
                this.p15 = value;
            }
        }

        public bool P16
        {
            get
            {
                return this.p16;
            }
            set
            {
                this.p16 = value;
            }
        }

        public bool P17
        {
            get
            {
                return this.p17;
            }
            set
            {
                this.p17 = value;
            }
        }

        public bool P18
        {
            get
            {
                return this.p18;
            }
            set
            {
                this.p18 = value;
            }
        }

        public bool P19
        {
            get
            {
                return this.p19;
            }
            set
            {
                this.p19 = value;
            }
        }

        public int Phisical
        {
            get
            {
                return this._PhisicalData.Value;
            }
            set
            {
                this._PhisicalData.Value = value;
            }
        }

        public int Response
        {
            get
            {
                return this._ResponseData.Value;
            }
            set
            {
                this._ResponseData.Value = value;
            }
        }

        public bool S01
        {
            get
            {
                return this.s01;
            }
            set
            {
                this.s01 = value;
            }
        }

        public bool S02
        {
            get
            {
                return this.s02;
            }
            set
            {
                this.s02 = value;
            }
        }

        public bool S03
        {
            get
            {
                return this.s03;
            }
            set
            {
                this.s03 = value;
            }
        }

        public bool S04
        {
            get
            {
                return this.s04;
            }
            set
            {
                this.s04 = value;
            }
        }

        public bool S05
        {
            get
            {
                return this.s05;
            }
            set
            {
                this.s05 = value;
            }
        }

        public bool S06
        {
            get
            {
                return this.s06;
            }
            set
            {
                this.s06 = value;
            }
        }

        public bool S07
        {
            get
            {
                return this.s07;
            }
            set
            {
                this.s07 = value;
            }
        }

        public bool S08
        {
            get
            {
                return this.s08;
            }
            set
            {
                this.s08 = value;
            }
        }

        public bool S09
        {
            get
            {
                return this.s09;
            }
            set
            {
                this.s09 = value;
            }
        }

        public bool S10
        {
            get
            {
                return this.s10;
            }
            set
            {
                this.s10 = value;
            }
        }

        public bool S11
        {
            get
            {
                return this.s11;
            }
            set
            {
                this.s11 = value;
            }
        }

        public bool S12
        {
            get
            {
                return this.s12;
            }
            set
            {
                this.s12 = value;
            }
        }

        public bool S13
        {
            get
            {
                return this.s13;
            }
            set
            {
                this.s13 = value;
            }
        }

        public bool S14
        {
            get
            {
                return this.s14;
            }
            set
            {
                this.s14 = value;
            }
        }

        public bool S15
        {
            get
            {
                return this.s15;
            }
            set
            {
                this.s15 = value;
            }
        }

        public bool S16
        {
            get
            {
                return this.s16;
            }
            set
            {
                this.s16 = value;
            }
        }

        public bool S17
        {
            get
            {
                return this.s17;
            }
            set
            {
                this.s17 = value;
            }
        }

        public bool S18
        {
            get
            {
                return this.s18;
            }
            set
            {
                this.s18 = value;
            }
        }

        public bool S19
        {
            get
            {
                return this.s19;
            }
            set
            {
                this.s19 = value;
            }
        }

        public bool S20
        {
            get
            {
                return this.s20;
            }
            set
            {
                this.s20 = value;
            }
        }

        public bool S21
        {
            get
            {
                return this.s21;
            }
            set
            {
                this.s21 = value;
            }
        }

        public bool S22
        {
            get
            {
                return this.s22;
            }
            set
            {
                this.s22 = value;
            }
        }

        public bool S23
        {
            get
            {
                return this.s23;
            }
            set
            {
                this.s23 = value;
            }
        }

        /// <summary>
        /// Read as ASCII from NameAddress + 46. On save, each character outside ASCII is encoded as
        /// '?'.
        /// </summary>
        public string ShirtName
        {
            get
            {
                return this.shirtName;
            }
            set
            {
                this.shirtName = value;
            }
        }

        public int ShootExact
        {
            get
            {
                return this._ShootExactData.Value;
            }
            set
            {
                this._ShootExactData.Value = value;
            }
        }

        public int ShootPower
        {
            get
            {
                return this._ShootPowerData.Value;
            }
            set
            {
                this._ShootPowerData.Value = value;
            }
        }

        public int ShortPassExact
        {
            get
            {
                return this._ShortPassExactData.Value;
            }
            set
            {
                this._ShortPassExactData.Value = value;
            }
        }

        public int ShortPassSpeed
        {
            get
            {
                return this._ShortPassSpeedData.Value;
            }
            set
            {
                this._ShortPassSpeedData.Value = value;
            }
        }

        public int Skill
        {
            get
            {
                return this._SkillData.Value;
            }
            set
            {
                this._SkillData.Value = value;
            }
        }

        public int SpeedUp
        {
            get
            {
                return this._SpeedUpData.Value;
            }
            set
            {
                this._SpeedUpData.Value = value;
            }
        }

        public bool SS
        {
            get
            {
                return this.SSData.Value;
            }
            set
            {
                this.SSData.Value = value;
            }
        }

        /// <summary>
        /// Stored in bits 0-2 of byte 0x1B, so a loaded value is 0-7.
        /// </summary>
        public int State
        {
            get
            {
                return this.竞技状态.Value;
            }
            set
            {
                this.竞技状态.Value = value;
            }
        }

        public bool SW
        {
            get
            {
                return this.SWData.Value;
            }
            set
            {
                this.SWData.Value = value;
            }
        }

        public bool RB
        {
            get
            {
                return this.RBData.Value;
            }
            set
            {
                this.RBData.Value = value;
            }
        }

        public bool LB
        {
            get
            {
                return this.LBData.Value;
            }
            set
            {
                this.LBData.Value = value;
            }
        }

        public bool LMF
        {
            get
            {
                return this.LMFData.Value;
            }
            set
            {
                this.LMFData.Value = value;
            }
        }

        public bool RMF
        {
            get
            {
                return this.RMFData.Value;
            }
            set
            {
                this.RMFData.Value = value;
            }
        }

        public bool LWF
        {
            get
            {
                return this.LWFData.Value;
            }
            set
            {
                this.LWFData.Value = value;
            }
        }

        public bool RWF
        {
            get
            {
                return this.RWFData.Value;
            }
            set
            {
                this.RWFData.Value = value;
            }
        }

        /// <summary>
        /// Loaded as (2-byte value &gt;&gt; 5) &amp; 255, so a loaded value is 0-255.
        /// </summary>
        public int Total
        {
            get
            {
                return this._TotalData.Value;
            }
            set
            {
                this._TotalData.Value = value;
            }
        }

        public int Turn
        {
            get
            {
                return this._TurnData.Value;
            }
            set
            {
                this._TurnData.Value = value;
            }
        }

        /// <summary>
        /// Stored in bits 3-5 of byte 0x1B, so a loaded value is 0-7.
        /// </summary>
        public int UnusedFootExact
        {
            get
            {
                return this._UnusedFootExactData.Value;
            }
            set
            {
                this._UnusedFootExactData.Value = value;
            }
        }

        /// <summary>
        /// Stored in bits 3-5 of byte 0x1A, so a loaded value is 0-7.
        /// </summary>
        public int UnusedFootUse
        {
            get
            {
                return this._UnusedFootUseData.Value;
            }
            set
            {
                this._UnusedFootUseData.Value = value;
            }
        }

        public UsedFeet UsedFeet
        {
            get
            {
                return this.usedFeet;
            }
            set
            {
                this.usedFeet = value;
            }
        }

        public int WillPower
        {
            get
            {
                return this._WillPowerData.Value;
            }
            set
            {
                this._WillPowerData.Value = value;
            }
        }

        /// <summary>
        /// The getter returns at most the descriptor's MaxValue. The setter stores the given value
        /// as is, and SaveComboBox writes the stored value, not the clamped one. CopyNew also
        /// copies the stored value.
        /// </summary>
        public int 进攻意识
        {
            get
            {
                return this._进攻意识.Value > this._进攻意识.MaxValue ?
                    _进攻意识.MaxValue : _进攻意识.Value;
            }
            set
            {
                this._进攻意识.Value = value;
            }
        }
        public int 防守意识
        {
            get
            {
                // Same clamp on read as 进攻意识. The stored value is what SaveComboBox writes into bits
                // 0-1 of byte 0x05.
                return this._防守意识.Value > this._防守意识.MaxValue ?
                    _防守意识.MaxValue : _防守意识.Value;
            }
            set
            {
                this._防守意识.Value = value;
            }
        }
    }

}
