/*
 * An Entity Framework Core migration for the AOContext database that installs a PostgreSQL
 * maintenance procedure taking an aircraft tail number, and drops it again on rollback. Up passes
 * one raw SQL script to MigrationBuilder.Sql, and Down passes a single DROP statement. The
 * procedure prunes time-stamped tables against a cutoff that starts at twelve hours ago and can
 * move to the start of the tail's latest flight. It also re-enables dashboard entries when the
 * aircraft looks grounded, and removes slow-speed samples last.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

using DorraFen.Core.Data;

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    [Migration("20220512161916_UpdatingCleanupProcToUtilizeSOG")]
    public partial class UpdatingCleanupProcToUtilizeSOG : Migration
    {

        /// <summary>
        /// Installs public.spperformhourlymaintenance(text). CREATE OR REPLACE overwrites any
        /// earlier body with the same signature, so reapplying leaves a single definition owned by
        /// the dorrafen role.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Order matters inside the body: HighDensityObservation rows are deleted before
            // HDOBMessage so the foreign key is not violated. When no AircraftData row exists for
            // the tail, _sflightid stays NULL, length returns NULL, the IF is skipped and the
            // twelve-hour cutoff remains. Otherwise _timeCutoff becomes the first timestamp of the
            // latest flight, so the later SSA dashboard deletes use that point instead. The SOG
            // count runs before the final SOG < 5 delete, so ground samples are counted first.
            // With eleven rows below 8, status rows set to 2 return to 1, while exactly ten leaves
            // them unchanged.
            var psql = @"

				CREATE OR REPLACE PROCEDURE public.spperformhourlymaintenance(
					IN tailnumber text)
				LANGUAGE 'plpgsql'
				AS $BODY$
       
						DECLARE
							_timeCutoff timestamp with time zone;  
							_sflightid text;
							_iSOG_Count integer;
						BEGIN
							--RAISE NOTICE 'tailnumber: %', tailnumber;
							--RAISE NOTICE '---------';	
							--INSERT INTO public.typedmarkerlookup (name) VALUES ('tailnumber: ' || cast(tailnumber as text));
			
							-- Default 
							_timeCutoff = (NOW() - INTERVAL '12 hours');
							--RAISE NOTICE '_timeCutoff: %', _timeCutoff;
							--RAISE NOTICE '---------';	


							-- Get the timestamp the host aircraft started exceeding 50m/s in speed (takeoff).  Delete everything prior to that time, or 12 hours ago if not found.
							-- dev. old way. SELECT coalesce(MAX(""Timestamp""), NOW() - INTERVAL '12 hours') INTO timeCutoff FROM ""AircraftData"" WHERE ""SOG"" < 50 AND ""TailNumber"" = tailNumber;

							-- ********************************************************************
							-- Remove Previous Flights
							-- ********************************************************************	
								--Remove any records from DALMELIA aircraft OTHER than the one that is hosting the system
								DELETE FROM ""AircraftData"" AS s WHERE s.""Timestamp"" < _timeCutoff;

								-- Clear HDObservations before the owning message (FK)
								DELETE FROM ""HighDensityObservation"" AS s WHERE s.""Timestamp"" < _timeCutoff;
								DELETE FROM ""HDOBMessage"" AS s WHERE s.""Timestamp"" < _timeCutoff;

								--Remove any UAS data, regardless of which supplied it
								DELETE FROM ""UASData"" AS s WHERE s.""Timestamp"" < _timeCutoff;
	
								-- ********************************************************************
								-- Remove Logs older than one(1) Week
								-- ********************************************************************
								DELETE FROM ""SystemLog"" AS s WHERE s.""Timestamp"" < (NOW() - INTERVAL '7 days');


							-- ********************************************************************
							-- Remove previous flights based on flightid
							-- ********************************************************************	
								SELECT flightid INTO _sflightid FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber ORDER BY ""Timestamp"" DESC LIMIT 1;
								--RAISE NOTICE '_sflightid: %', _sflightid;
								--RAISE NOTICE '---------';		
								--INSERT INTO public.typedmarkerlookup (name) VALUES ('Remove Previous Flights : ' || cast(_sflightid as text));
								IF length(_sflightid) > 0 THEN
									SELECT MIN(""Timestamp"") INTO _timeCutoff FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber and flightid = _sflightid;
									--RAISE NOTICE 'new _timeCutoff: %', _timeCutoff;
									--RAISE NOTICE '---------';	
									DELETE FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber and flightid <> _sflightid;			

								END IF;

							-- ********************************************************************
							-- Update ""Disable for Flight"" for Last Flight if On Gound
							-- ********************************************************************	
								SELECT COUNT(""AircraftDataId"") INTO _iSOG_Count FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber and ""SOG"" < 8;
								RAISE NOTICE '_iSOG_Count: %', _iSOG_Count;
								RAISE NOTICE '---------';		
								IF _iSOG_Count > 10 THEN
									-- Plane is On Ground. Enable previous Disable for Flight
									UPDATE ssadashboardstatus SET isenabled=1 WHERE isenabled=2;
								END IF;

							-- ********************************************************************
							-- Remove Old SSA DashBoard Logs
							-- ********************************************************************	
								DELETE FROM ssadashboard where dtimestamp < _timeCutoff;
								DELETE FROM ssadashboarddetails where dtimestamp < _timeCutoff;
								DELETE FROM ssapingservers where dtimestamp < _timeCutoff;

							-- ********************************************************************
							-- Remove all sitting on ground...SOG = zero(0)
							-- ********************************************************************	
								DELETE FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber and ""SOG"" < 5;			
	
						END;
    
				$BODY$;


				ALTER PROCEDURE public.spperformhourlymaintenance(text)
					OWNER TO dorrafen;


            ";
            // The script is sent as it stands when the migration runs, so it must be valid
            // PostgreSQL. The doubled quotes around mixed-case identifiers are only the escaping
            // for the C# verbatim string.
            migrationBuilder.Sql(psql);
        }

        /// <summary>
        /// Reverting removes the procedure entirely rather than restoring an earlier body, so after
        /// rollback no procedure with this signature remains. IF EXISTS lets this run even when the
        /// procedure is absent, and the (text) signature limits the drop to that one overload.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            var psql = @"

                DROP PROCEDURE IF EXISTS public.spperformhourlymaintenance(text);

            ";
            migrationBuilder.Sql(psql);
        }
    }
}
