/*
 * Maps one row of the ssadashboard table: a flight id, a timestamp, Ierror and Iwarnings values,
 * free-text Errordetails and a long run of status columns. Apart from Id, Flightid, Dtimestamp and
 * Errordetails, every property is a nullable int, so a column that is not set is stored as NULL.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssadashboard")]
public class ssadashboard
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("flightid")]
    public string? Flightid { get; set; }

    /// <summary>
    /// Dtimestamp is non-nullable, so a value that is never set is written as DateTime.MinValue
    /// rather than NULL.
    /// </summary>
    [Column("dtimestamp")]
    public DateTime Dtimestamp { get; set; }

    [Column("ierror")]
    public int? Ierror { get; set; }

    [Column("iwarnings")]
    public int? Iwarnings { get; set; }

    /// <summary>
    /// Errordetails carries no StringLength, so nothing here limits its length; the database column
    /// type decides.
    /// </summary>
    [Column("errordetails")]
    public string? Errordetails { get; set; }

    /// <summary>
    /// The tdr, sfmr, netman, instrument and other status columns are independent nullable ints.
    /// Nothing in this class ties them together or checks their values.
    /// </summary>
    [Column("tdrsweeping")]
    public int? Tdrsweeping { get; set; }

    [Column("tdrfilesrsync")]
    public int? Tdrfilesrsync { get; set; }

    [Column("tdrfilesmininfo")]
    public int? Tdrfilesmininfo { get; set; }

    [Column("tdrhbavailable")]
    public int? Tdrhbavailable { get; set; }

    [Column("tdrfileshrdtonetman")]
    public int? Tdrfileshrdtonetman { get; set; }

    [Column("tdranalysisfilestoground")]
    public int? Tdranalysisfilestoground { get; set; }

    [Column("sfmrpercentavalid")]
    public int? Sfmrpercentavalid { get; set; }

    [Column("sfmrwsrrreasonable")]
    public int? Sfmrwsrrreasonable { get; set; }

    [Column("sfmrwsrrringested")]
    public int? Sfmrwsrrringested { get; set; }

    [Column("netmanheartbeat")]
    public int? Netmanheartbeat { get; set; }

    [Column("netmanhdobs")]
    public int? Netmanhdobs { get; set; }

    [Column("netmanaxbt")]
    public int? Netmanaxbt { get; set; }

    [Column("netmantdr")]
    public int? Netmantdr { get; set; }

    [Column("netmanfrd")]
    public int? Netmanfrd { get; set; }

    [Column("netmantag")]
    public int? Netmantag { get; set; }

    [Column("instrumentexpectedrange")]
    public int? Instrumentexpectedrange { get; set; }

    [Column("instrument1553and429")]
    public int? Instrument1553and429 { get; set; }

    [Column("instrumentportserver")]
    public int? Instrumentportserver { get; set; }

    [Column("satcomstatus")]
    public int? Satcomstatus { get; set; }

    [Column("cloudphysics")]
    public int? Cloudphysics { get; set; }

    [Column("serverconnectivity")]
    public int? Serverconnectivity { get; set; }

    /// <summary>
    /// The irc properties keep lowercase names that match their columns, unlike the Pascal-cased
    /// properties above. irc1 through irc8 are eight separate columns, not a collection.
    /// </summary>
    [Column("ircerrorstoground")]
    public int? ircerrorstoground { get; set; }

    [Column("ircerrorstonws")]
    public int? ircerrorstonws { get; set; }

    [Column("irctdralert")]
    public int? irctdralert { get; set; }

    [Column("irc1")]
    public int? irc1 { get; set; }

    [Column("irc2")]
    public int? irc2 { get; set; }

    [Column("irc3")]
    public int? irc3 { get; set; }

    [Column("irc4")]
    public int? irc4 { get; set; }

    [Column("irc5")]
    public int? irc5 { get; set; }

    [Column("irc6")]
    public int? irc6 { get; set; }

    [Column("irc7")]
    public int? irc7 { get; set; }

    [Column("irc8")]
    public int? irc8 { get; set; }
}
