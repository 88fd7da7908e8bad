using System.Collections.Generic;

/// <summary>
/// Mutable mail record filled slot by slot. Nothing is validated or required: each string may be
/// null, empty or any length, and setting a property overwrites the previous value without checks.
/// </summary>
public class RecordData
{
    private string slot01;
    private string slot02;
    private string slot03;
    private string slot04;
    private string slot05;
    private string slot06;
    private string slot07;
    private string slot08;
    private string slot09;
    private string slot10;
    private string slot11;
    private string slot12;
    private string slot13;
    private string slot14;
    private string slot15;
    private string slot16;
    private string slot17;
    private string slot18;
    private string slot19;
    private string slot20;
    private string slot21;
    private string slot22;
    private string slot23;
    private string slot24;
    private string slot25;
    private string slot26;
    private string slot27;
    private string slot28;
    private string slot29;
    private string slot30;
    private string slot31;
    private string slot32;
    private string slot33;
    private string slot34;
    private string slot35;
    private string slot36;
    private string slot37;
    private string slot38;
    private string slot39;
    /// <summary>
    /// The only collection in the record. It starts as null, not as an empty list, so code that
    /// reads Entries must handle null before iterating or adding.
    /// </summary>
    private List<TextValues> entries;
    private string slot40;
    private string slot41;
    private string slot42;
    private string slot43;
    private string slot44;
    private string slot45;
    private string slot46;
    private string slot47;
    private string slot48;
    private string slot49;
    private string slot50;
    private string slot51;
    private string slot52;
    private string slot53;
    private string slot54;
    private string slot55;
    private string slot56;
    private string slot57;
    private string slot58;
    private string slot59;
    private string slot60;
    private string slot61;
    private string slot62;
    private string slot63;
    private string slot64;
    private string slot65;
    private string slot66;
    private string slot67;
    private string slot68;
    private string slot69;
    private string slot70;
    private string slot71;
    /// <summary>
    /// The one value type in the record. Unlike the string slots it can never be null and defaults
    /// to 0, so an unset number cannot be told apart from a real 0.
    /// </summary>
    private int number;
    private string slot72;
    private string slot73;
    private string slot74;
    private string slot75;
    private string slot76;

    /// <summary>
    /// Each accessor stores and returns exactly what it is given, null included. Any trimming,
    /// defaulting or conversion has to happen in the code that fills or reads the record.
    /// </summary>
    public string Slot01 { get { return slot01; } set { slot01 = value; } }
    public string Slot02 { get { return slot02; } set { slot02 = value; } }
    public string Slot03 { get { return slot03; } set { slot03 = value; } }
    public string Slot04 { get { return slot04; } set { slot04 = value; } }
    public string Slot05 { get { return slot05; } set { slot05 = value; } }
    public string Slot06 { get { return slot06; } set { slot06 = value; } }
    public string Slot07 { get { return slot07; } set { slot07 = value; } }
    public string Slot08 { get { return slot08; } set { slot08 = value; } }
    public string Slot09 { get { return slot09; } set { slot09 = value; } }
    public string Slot10 { get { return slot10; } set { slot10 = value; } }
    public string Slot11 { get { return slot11; } set { slot11 = value; } }
    public string Slot12 { get { return slot12; } set { slot12 = value; } }
    public string Slot13 { get { return slot13; } set { slot13 = value; } }
    public string Slot14 { get { return slot14; } set { slot14 = value; } }
    public string Slot15 { get { return slot15; } set { slot15 = value; } }
    public string Slot16 { get { return slot16; } set { slot16 = value; } }
    public string Slot17 { get { return slot17; } set { slot17 = value; } }
    public string Slot18 { get { return slot18; } set { slot18 = value; } }
    public string Slot19 { get { return slot19; } set { slot19 = value; } }
    public string Slot20 { get { return slot20; } set { slot20 = value; } }
    public string Slot21 { get { return slot21; } set { slot21 = value; } }
    public string Slot22 { get { return slot22; } set { slot22 = value; } }
    public string Slot23 { get { return slot23; } set { slot23 = value; } }
    public string Slot24 { get { return slot24; } set { slot24 = value; } }
    public string Slot25 { get { return slot25; } set { slot25 = value; } }
    public string Slot26 { get { return slot26; } set { slot26 = value; } }
    public string Slot27 { get { return slot27; } set { slot27 = value; } }
    public string Slot28 { get { return slot28; } set { slot28 = value; } }
    public string Slot29 { get { return slot29; } set { slot29 = value; } }
    public string Slot30 { get { return slot30; } set { slot30 = value; } }
    public string Slot31 { get { return slot31; } set { slot31 = value; } }
    public string Slot32 { get { return slot32; } set { slot32 = value; } }
    public string Slot33 { get { return slot33; } set { slot33 = value; } }
    public string Slot34 { get { return slot34; } set { slot34 = value; } }
    public string Slot35 { get { return slot35; } set { slot35 = value; } }
    public string Slot36 { get { return slot36; } set { slot36 = value; } }
    public string Slot37 { get { return slot37; } set { slot37 = value; } }
    public string Slot38 { get { return slot38; } set { slot38 = value; } }
    public string Slot39 { get { return slot39; } set { slot39 = value; } }
    /// <summary>
    /// The setter stores the caller's list reference, not a copy, so later changes made through
    /// either reference show up in both places. Assigning null clears the entries.
    /// </summary>
    public List<TextValues> Entries { get { return entries; } set { entries = value; } }
    public string Slot40 { get { return slot40; } set { slot40 = value; } }
    public string Slot41 { get { return slot41; } set { slot41 = value; } }
    public string Slot42 { get { return slot42; } set { slot42 = value; } }
    public string Slot43 { get { return slot43; } set { slot43 = value; } }
    public string Slot44 { get { return slot44; } set { slot44 = value; } }
    public string Slot45 { get { return slot45; } set { slot45 = value; } }
    public string Slot46 { get { return slot46; } set { slot46 = value; } }
    public string Slot47 { get { return slot47; } set { slot47 = value; } }
    public string Slot48 { get { return slot48; } set { slot48 = value; } }
    public string Slot49 { get { return slot49; } set { slot49 = value; } }
    public string Slot50 { get { return slot50; } set { slot50 = value; } }
    public string Slot51 { get { return slot51; } set { slot51 = value; } }
    public string Slot52 { get { return slot52; } set { slot52 = value; } }
    public string Slot53 { get { return slot53; } set { slot53 = value; } }
    public string Slot54 { get { return slot54; } set { slot54 = value; } }
    public string Slot55 { get { return slot55; } set { slot55 = value; } }
    public string Slot56 { get { return slot56; } set { slot56 = value; } }
    public string Slot57 { get { return slot57; } set { slot57 = value; } }
    public string Slot58 { get { return slot58; } set { slot58 = value; } }
    public string Slot59 { get { return slot59; } set { slot59 = value; } }
    public string Slot60 { get { return slot60; } set { slot60 = value; } }
    public string Slot61 { get { return slot61; } set { slot61 = value; } }
    public string Slot62 { get { return slot62; } set { slot62 = value; } }
    public string Slot63 { get { return slot63; } set { slot63 = value; } }
    public string Slot64 { get { return slot64; } set { slot64 = value; } }
    public string Slot65 { get { return slot65; } set { slot65 = value; } }
    public string Slot66 { get { return slot66; } set { slot66 = value; } }
    public string Slot67 { get { return slot67; } set { slot67 = value; } }
    public string Slot68 { get { return slot68; } set { slot68 = value; } }
    public string Slot69 { get { return slot69; } set { slot69 = value; } }
    public string Slot70 { get { return slot70; } set { slot70 = value; } }
    public string Slot71 { get { return slot71; } set { slot71 = value; } }
    /// <summary>
    /// Any int is accepted, negative values included, because the setter applies no range check.
    /// </summary>
    public int Number { get { return number; } set { number = value; } }
    public string Slot72 { get { return slot72; } set { slot72 = value; } }
    public string Slot73 { get { return slot73; } set { slot73 = value; } }
    public string Slot74 { get { return slot74; } set { slot74 = value; } }
    public string Slot75 { get { return slot75; } set { slot75 = value; } }
    public string Slot76 { get { return slot76; } set { slot76 = value; } }
}
