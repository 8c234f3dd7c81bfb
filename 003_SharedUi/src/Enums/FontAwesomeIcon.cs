/*
 * Lists the icons the UI can show, each member tagged with an IconAttribute that holds the
 * single-character string of its glyph in the icon font. IconAttribute.GetIconUnicode finds a
 * member's field by its name and returns that string, so the member name and its attribute
 * together form the lookup. The enum carries no other data.
 */
#nullable enable

using Shared.Ui.Attributes;

namespace Shared.Ui.Enums;

/// <summary>
/// Members take implicit integer values in declaration order, starting at 0. Inserting or
/// reordering members therefore changes the number behind every later member, and code that stores
/// or casts these numbers would then resolve a different icon. Lookups by name through
/// GetIconUnicode are not affected by order.
/// </summary>
public enum FontAwesomeIcon
{
    /// <summary>
    /// As the first member, with value 0, this is also default(FontAwesomeIcon), so an unset icon
    /// field of this enum resolves to this glyph rather than to none.
    /// </summary>
    [Icon("\uE667")]
    ArrowDownFromBracket,

    [Icon("\uF08B")]
    ArrowRightFromBracket,

    [Icon("\uF090")]
    ArrowRightToBracket,

    [Icon("\uF021")]
    ArrowsRotate,

    [Icon("\uE66A")]
    ArrowUpToBracket,

    [Icon("\uE2E1")]
    ArrowTurnDownLeft,

    [Icon("\uF04A")]
    Backward,

    [Icon("\uF049")]
    BackwardFast,

    [Icon("\uF048")]
    BackwardStep,

    [Icon("\uF05E")]
    Ban,

    [Icon("\uF02A")]
    Barcode,

    [Icon("\uF466")]
    Box,

    [Icon("\uF467")]
    BoxCheck,

    [Icon("\uE0C4")]
    BoxCircleCheck,

    [Icon("\uF49E")]
    BoxOpen,

    [Icon("\uF133")]
    Calendar,

    [Icon("\uF0D7")]
    CaretDown,

    [Icon("\uF0D9")]
    CaretLeft,

    [Icon("\uF0DA")]
    CaretRight,

    [Icon("\uF0D8")]
    CaretUp,

    [Icon("\uE0E3")]
    ChartColumn,

    [Icon("\uF00C")]
    Check,

    [Icon("\uF322")]
    ChevronsDown,

    [Icon("\uF078")]
    ChevronDown,

    [Icon("\uF323")]
    ChevronsLeft,

    [Icon("\uF053")]
    ChevronLeft,

    [Icon("\uF054")]
    ChevronRight,

    [Icon("\uF324")]
    ChevronsRight,

    [Icon("\uF325")]
    ChevronsUp,

    [Icon("\uF077")]
    ChevronUp,

    [Icon("\uF058")]
    CircleCheck,

    [Icon("\uF06A")]
    CircleExclamation,

    [Icon("\uF059")]
    CircleQuestion,

    [Icon("\uF28B")]
    CirclePause,

    [Icon("\uF144")]
    CirclePlay,

    [Icon("\uF28D")]
    CircleStop,

    [Icon("\uF057")]
    CircleXmark,

    [Icon("\uF46C")]
    ClipBoardCheck,

    [Icon("\uF24D")]
    Clone,

    [Icon("\uF0C5")]
    Copy,

    [Icon("\uE5F8")]
    ConveyorBeltArm,

    [Icon("\uF55A")]
    DeleteLeft,

    [Icon("\uE5E3")]
    DisplayChartUp,

    [Icon("\uF354")]
    Down,

    [Icon("\uF7FB")]
    Egg,

    [Icon("\uF06E")]
    Eye,

    /// <summary>
    /// Unlike most entries, which use escapes in the U+E000 to U+F8FF private-use range, this one
    /// and Plus use a code point below 0x80.
    /// </summary>
    [Icon("\u0021")]
    Exclamation,

    [Icon("\uF15B")]
    File,

    [Icon("\uE493")]
    FileCircleInfo,

    [Icon("\uF31C")]
    FileEdit,

    [Icon("\uF319")]
    FilePlus,

    [Icon("\uF65B")]
    FileSpreadSheet,

    [Icon("\uF11E")]
    FlagCheckered,

    [Icon("\uF0C7")]
    FloppyDisk,

    [Icon("\uE18B")]
    FolderMagnifyingGlass,

    [Icon("\uF07C")]
    FolderOpen,

    [Icon("\uF04E")]
    Forward,

    [Icon("\uF050")]
    ForwardFast,

    [Icon("\uF051")]
    ForwardStep,

    [Icon("\uF866")]
    FontCase,

    [Icon("\uF013")]
    Gear,

    [Icon("\uF085")]
    Gears,

    [Icon("\uE5EB")]
    GearComplexCode,

    [Icon("\uE5E9")]
    GearComplex,

    [Icon("\uE5E8")]
    GearCode,

    [Icon("\uF129")]
    Info,

    [Icon("\uF256")]
    Hand,

    [Icon("\uF5FE")]
    LayerMinus,

    [Icon("\uF5FF")]
    LayerPlus,

    [Icon("\uF03A")]
    List,

    [Icon("\uF0CA")]
    ListUl,

    [Icon("\uF023")]
    Lock,

    [Icon("\uF30D")]
    LockKeyhole,

    [Icon("\uF002")]
    MagnifyingGlass,

    [Icon("\uF2DB")]
    Microchip,

    [Icon("\uE49A")]
    MemoCircleInfo,

    [Icon("\uF04C")]
    Pause,

    [Icon("\uF483")]
    PalletBoxes,

    [Icon("\uF0C6")]
    Paperclip,

    [Icon("\uF044")]
    PenToSquare,

    [Icon("\uF04B")]
    Play,

    [Icon("\uE22F")]
    PlayPause, // https://fontawesome.com/v6/icon/play-pause?f=classic&s=solid

    [Icon("\u002B")]
    Plus,

    [Icon("\uF02F")]
    Print,

    [Icon("\uF2F1")]
    Rotate,

    [Icon("\uF30F")]
    SquareInfo,

    [Icon("\uF04D")]
    Stop,

    [Icon("\uE60A")]
    SwapArrows,

    [Icon("\uF00B")]
    TableList,

    [Icon("\uF02C")]
    Tags,

    [Icon("\uF1F8")]
    Trash,

    [Icon("\uE2B4")]
    TrashXmark,

    [Icon("\uF071")]
    TriangleExclamation,

    [Icon("\uF48B")]
    TruckFast,

    [Icon("\uF09C")]
    Unlock,

    [Icon("\uF13E")]
    UnlockKeyhole,

    [Icon("\uF357")]
    Up,

    [Icon("\uE04B")]
    UserRobot,

    [Icon("\uF00D")]
    Xmark,

    [Icon("\uE59B")]
    XmarkLarge,

    /// <summary>
    /// A member added without an Icon attribute still compiles, but GetIconUnicode returns an empty
    /// string for it, so each new member needs its own attribute.
    /// </summary>
    [Icon("\uF2D1")]
    WindowMinimize,
}
