/*
 * Entity Framework model for a message identified by mission and observation number, grouping the
 * HighDensityObservation rows linked to it by HDOBMessageId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities
{
	[Table("HDOBMessage")]
    public  class HDOBMessage
    {
	    public HDOBMessage()
	    {
		    // Starting with an empty set lets callers add observations without a null check.
		    HighDensityObservations = new HashSet<HighDensityObservation>();
	    }
	    
	    [Key]
	    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	    public int HDOBMessageId { get; set; }
	    /// <summary>
	    /// An unset Timestamp holds DateTime.MinValue.
	    /// </summary>
	    public DateTime Timestamp { get; set; } = DateTime.MinValue;
	    public string MissionId { get; set; }
	    public int ObservationNumber { get; set; }
	    [InverseProperty("HDOBMessage")]
	    public virtual ICollection<HighDensityObservation> HighDensityObservations { get; set; }
    }
}
