/*
 * Creates two PostgreSQL procedures for the iwgconfig table on Up and drops them on Down.
 * spmanageiwgheader maps a comma-separated header onto iwgconfig rows of iwgtype 0, setting each
 * row's aampsindex to its header position and inserting rows for unknown names. It then calls
 * spiwglastobservedvalues. That procedure copies each field of the newest AircraftData.IWG_RAW
 * line into lastobservedvalue on the row with the matching aampsindex.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <inheritdoc />
    public partial class AddspManageIWGHeader : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The raw line is used only when it is longer than 100 characters, and every
            // lastobservedvalue is blanked first. Array position 0 is never written and empty
            // fields are skipped. So for "X,12,,7" position 1 stores "12", and position 3 stores
            // "7".
            var sql = @"

				CREATE OR REPLACE PROCEDURE public.spiwglastobservedvalues()
				LANGUAGE 'plpgsql'
				AS $BODY$
  
				DECLARE	
					_sIWGRAW text;
					_elemIWGRAW text;  
					_arrIWGRAW text[];
					_arrIWGRAW_Count int;
				BEGIN

					-- Select based off TailNumber of Current Aircraft

					SELECT ""IWG_RAW"" INTO _sIWGRAW FROM ""AircraftData"" ORDER BY ""AircraftDataId"" DESC LIMIT 1;
	
					IF length(_sIWGRAW) > 100 THEN
	
						-- INIT All values Empty
						UPDATE public.iwgconfig SET lastobservedvalue='';
		
						_arrIWGRAW = string_to_array(_sIWGRAW, ',');

						_arrIWGRAW_Count = 0;
						foreach _elemIWGRAW in array _arrIWGRAW
						loop
							IF length(_elemIWGRAW) > 0 AND _arrIWGRAW_Count > 0 THEN
								--RAISE NOTICE '_arrIWGRAW_Count: %', _arrIWGRAW_Count;
								--RAISE NOTICE '_elemIWGRAW: %', _elemIWGRAW;
								--RAISE NOTICE '---------';	

								UPDATE public.iwgconfig SET lastobservedvalue=_elemIWGRAW WHERE iwgtype=0 AND aampsindex=_arrIWGRAW_Count;	
							END IF;

							_arrIWGRAW_Count = _arrIWGRAW_Count + 1;

						end loop;
		
					END IF;
	

				END

				
				$BODY$;
				ALTER PROCEDURE public.spiwglastobservedvalues()
					OWNER TO dorrafen;


            ";
            // Runs the SQL text as-is; the doubled quotes inside the verbatim string become single
            // double-quotes around the AircraftData identifiers.
            migrationBuilder.Sql(sql);

			// Existing rows are first moved to aampsindex 1001, 1002 and so on, so names absent
			// from the header cannot match a header position. 'IWG1_NAMES' is not counted; 'none'
			// takes a position but gets no row. For "IWG1_NAMES,GS.d,none,ALT", GS.d gets 1 and
			// ALT gets 3. If several rows share a name, the last one found is updated. New rows
			// get sortorder position+1500, which the later pass turns into id+1000. Their sourceid
			// has . [ - \ ] + replaced by underscores.
			sql = @"
				CREATE OR REPLACE PROCEDURE public.spmanageiwgheader(IN headervalue text)
				LANGUAGE 'plpgsql'
				AS $BODY$
  
				DECLARE
					TABLE_RECORD RECORD;
					iCounter NUMERIC;
					iCurrentID NUMERIC;
					sHeaderUPPR text;
					sHeaderUPPRREPLACE text;
					_arr_Count int;
					_elem text;  
					_arr  text[];	
				BEGIN

					--RAISE NOTICE 'headervalue: %', headervalue;
					--RAISE NOTICE 'headerindex: %', headerindex;
					--RAISE NOTICE '---------';
	
					/* if headerindex position 1, start of header... reset all existing > 1000 
					IF (headerindex = 1) THEN
						END IF;
					*/
						iCounter = 1000;
						FOR TABLE_RECORD IN SELECT id FROM public.iwgconfig WHERE iwgtype=0
							LOOP
								iCounter = iCounter + 1; 
								iCurrentID = TABLE_RECORD.id;
								-- Inits all aampsindex in Table > 1000
								UPDATE public.iwgconfig SET aampsindex = iCounter WHERE iwgtype=0 AND id = iCurrentID; 
							END LOOP;

						_arr = string_to_array(headervalue, ',');
		
						/* Loop thru Header */
							_arr_Count = 0;
							foreach _elem in array _arr
							loop
								/* if <> none, check in do. if yes UPDATE position, else INSERT with position */
								IF (_elem = 'IWG1_NAMES') or (_elem = 'none') THEN
									--RAISE NOTICE 'headervalue = none . ignore';
									IF (_elem = 'none') THEN
										-- still need to count
										_arr_Count = _arr_Count + 1;
									END IF;
								ELSE 
									_arr_Count = _arr_Count + 1;

									iCurrentID = 0;
									FOR TABLE_RECORD IN SELECT id FROM public.iwgconfig where iwgtype=0 AND aampsname = _elem
									LOOP
										iCurrentID = TABLE_RECORD.id;
									END LOOP;	
					
									IF (iCurrentID > 0) THEN
										--RAISE NOTICE 'UPDATE FOR ID: %', iCurrentID;
										UPDATE public.iwgconfig SET aampsindex=_arr_Count WHERE iwgtype=0 AND id=iCurrentID;

									ELSE
										RAISE NOTICE 'INSERT NEW';
										/* example:	""AAMPS"": ""GS.d"",""Display"": ""Ground Speed"",""Abbr"": ""G.SPD"",""Id"": ""GSPD""  */

										--dev No Upper LATref,LONref   sHeaderUPPR = UPPER(_elem);
										sHeaderUPPR = _elem;
						
										-- Regex.Replace(value, @""[-\.]+"", ""_"")
										sHeaderUPPRREPLACE = REPLACE(sHeaderUPPR,'.','_');
										sHeaderUPPRREPLACE = REPLACE(sHeaderUPPRREPLACE,'[','_');
										sHeaderUPPRREPLACE = REPLACE(sHeaderUPPRREPLACE,'-','_');
										sHeaderUPPRREPLACE = REPLACE(sHeaderUPPRREPLACE,'\','_');
										sHeaderUPPRREPLACE = REPLACE(sHeaderUPPRREPLACE,']','_');
										sHeaderUPPRREPLACE = REPLACE(sHeaderUPPRREPLACE,'+','_');

										insert into public.iwgconfig (iwgtype,iwgrequiredcol,aampsname,display,abbr,sourceid,description, aampsindex,sortorder,isvisible,scrn800isvisible,iwgconversionlookupid,lastobservedvalue) 
										VALUES (0,0,_elem,_elem,sHeaderUPPR,sHeaderUPPRREPLACE,' ',_arr_Count,_arr_Count + 1500,0,1,1,'');

									END IF;					
					
								END IF;
				
							end loop;
	
							-- INIT sort orders & lastobservedvalue
								UPDATE public.iwgconfig SET sortorder=id+1000 WHERE iwgtype=0 AND sortorder>1400;
								UPDATE public.iwgconfig SET lastobservedvalue='' WHERE lastobservedvalue IS NULL;	
			
							-- Get Last Observed Values from Latest IWG RAW
								CALL public.spiwglastobservedvalues();	
	
				END

					
				
				$BODY$;

				ALTER PROCEDURE public.spmanageiwgheader(text)
				OWNER TO dorrafen;



            ";
			// The header procedure ends by calling the observed-values procedure created above.
			migrationBuilder.Sql(sql);

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
			// IF EXISTS keeps Down from failing when the procedure is already gone.
			var sql = @"
                DROP PROCEDURE IF EXISTS public.spiwglastobservedvalues;
            ";
			migrationBuilder.Sql(sql);

			// Dropped by name alone, which needs only one procedure of that name to exist.
			sql = @"
                DROP PROCEDURE IF EXISTS public.spmanageiwgheader;
            ";
			migrationBuilder.Sql(sql);

		}
    }
}
