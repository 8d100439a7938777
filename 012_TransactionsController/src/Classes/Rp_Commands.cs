/*
 * Runs a family of "rp_" text commands on the local machine. It parses a command string into a
 * lowercase name plus arguments, dispatches to file, directory, zip, image, web-link, XML
 * export/import and database-collation operations, and supplies translated help text for each
 * command. GetCommandsArgs recognizes the name against Items and the device and FTP command lists,
 * then splits the arguments on quotes and commas; ExcuteLocalCommand switches on the first
 * argument. XML export writes an Rp_Table document with a Columns section of type names and a Data
 * section of rows, which three import paths read back into a DataTable, an existing table or a
 * freshly built one. The static QuickCommand field carries a single text result out of a command
 * and becomes a one-row "Result" table when dispatch ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;

namespace TransactionsController.Classes
{
    /// <summary>
    /// Holds no instance state; QuickCommand is the only mutable field, and every command shares
    /// it.
    /// </summary>
    public static class Rp_Commands
    {
        /// <summary>
        /// Builds help text from a purpose line followed by numbered argument lines, each prefixed
        /// with the translated "AID" term. Names that match no case here go to FTP_Commands if it
        /// claims them, otherwise to Dvc_Commands, so one call answers for all three command
        /// families.
        /// </summary>
        public static string GetCommandTip(string Cmd)
        {
            // Removes every '^' and normalizes case and spacing, so "^Rp_Copy " matches the
            // "rp_copy" case.
            Cmd = Cmd.Replace("^", "").Trim().ToLowerInvariant();
            switch (Cmd)
            {
                case "rp_toxmltable":
                    return Translator.Term("Export Data To Xml File") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Select Statement") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("File Location");
                case "rp_executeweblink":
                    return Translator.Term("Execute Web Link") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Link");
                case "rp_postweblink":
                    return Translator.Term("Post Web Link") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Link");
                case "rp_fromxmltable":
                    return Translator.Term("View Data From Xml File") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("File Location");
                case "rp_deletefile":
                    return Translator.Term("Delete Local File") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("File Location");
                case "rp_rebuildtablefromxml":
                    return Translator.Term("Build Table And Import Data From Xml File") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("File Location") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Build Table Name");
                case "rp_localdirectories":
                    return Translator.Term("View Local Directories List") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Location") + " , " + Translator.Term("Drives Letters Will Be Viewed If Not Set");
                case "rp_localfiles":
                    return Translator.Term("View Local Files List") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Location");
                case "rp_buildlocaldirectory":
                    return Translator.Term("Build Local Directory") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Location");
                case "rp_deletelocaldirectory":
                    return Translator.Term("Delete Local Directory") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Location");
                case "rp_compress":
                    return Translator.Term("Compress Local File Or Directory") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Destination") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Archive Location");
                case "rp_extract":
                    return Translator.Term("Extract Zipped File") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Archive Location") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Destination");
                case "rp_copy":
                    return Translator.Term("Copy Local File Or Directory To Local Destination") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Source Location") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Destination") + " \n" + Translator.Term("AID") + " 3: " + Translator.Term("Overwrite(true as default)");
                case "rp_importfromxml":
                    return Translator.Term("Import Data From Xml File") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("File Location") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Import Destination");
                case "rp_convertimage":
                    return Translator.Term("Change Image Type,Size... From Data") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Source File") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("To File (Empty Will Change Source File)") + " \n" + Translator.Term("AID") + " 3: " + Translator.Term("New Image Format (Jpg As Default)") + " \n" + Translator.Term("AID") + " 4: " + Translator.Term("New Image Width (Data Image Width As Default)") + " \n" + Translator.Term("AID") + " 5: " + Translator.Term("New Image Height (Data Image Height As Default)");
                case "rp_convertimagefield":
                    return Translator.Term("Change Image Type,Size... From Data") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Source Table") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Source Field") + " \n" + Translator.Term("AID") + " 3: " + Translator.Term("New Image Format (Jpg As Default)") + " \n" + Translator.Term("AID") + " 4: " + Translator.Term("New Image Width (Data Image Width As Default)") + " \n" + Translator.Term("AID") + " 5: " + Translator.Term("New Image Height (Data Image Height As Default)");
                case "rp_changecollation":
                    return Translator.Term("Change Data Collation") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("Language (Arabic_CI_AS As Default)") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Rebuild All Fields (False As Default)");
                case "rp_printfastreport":
                    return Translator.Term("Print Saved Template Of Fast Report") + " \n" + Translator.Term("AID") + " 1: " + Translator.Term("File Location") + " \n" + Translator.Term("AID") + " 2: " + Translator.Term("Printer Name");
            }
            // The FTP check runs first, so any name it claims never reaches Dvc_Commands.
            if (FTP_Commands.IsFTPCommand(Cmd)) return FTP_Commands.GetCommandTip(Cmd);
            return Dvc_Commands.GetCommandTip(Cmd);
        }
        /// <summary>
        /// Names this class recognizes. GetCommandsArgs compares them case-insensitively after
        /// trimming, and each one has a matching lowercase case in ExcuteLocalCommand. Adding a
        /// command therefore needs an entry here, a case in that switch and a tip in GetCommandTip.
        /// </summary>
        public static string[] Items = new string[] { "Rp_ToXMLTable", "Rp_FromXMLTable", "Rp_DeleteFile", "Rp_ReBuildTableFromXML", "Rp_LocalDirectories", "Rp_LocalFiles", "Rp_BuildLocalDirectory", "Rp_DeleteLocalDirectory","Rp_Compress",
        "Rp_Extract","Rp_Copy","Rp_ImportFromXml","Rp_ConvertImageField","Rp_ConvertImage","Rp_ChangeCollation","Rp_ExecuteWebLink","Rp_PostWebLink","Rp_PrintFastReport"};
        /// <summary>
        /// Parses Cmd and runs the matching operation. Commands that produce data return their
        /// reader directly. The rest fall through to the end, where a non-empty QuickCommand is
        /// wrapped in a one-row table; otherwise the result is null. Commands that need arguments
        /// do nothing when too few are supplied.
        /// </summary>
        public static DataReader ExcuteLocalCommand(string Cmd, SpConnection Spp)
        {
            // Cleared first so that a message left by an earlier command is not reported as this
            // command's result.
            QuickCommand = "";
            DataReader rd = null;
            // Args[0] is the lowercased command name, while the remaining items keep their
            // original case. For example, "Rp_Copy C:\A, D:\B, 0" gives ["rp_copy", "C:\A",
            // "D:\B", "0"].
            string[] Args = GetCommandsArgs(Cmd).ToArray();
            switch (Args[0])
            {
                case "rp_toxmltable":
                    ExportToXml(Args, Spp);
                    break;
                case "rp_fromxmltable":
                    // Returns the file's rows as an in-memory table; no database access is
                    // involved.
                    if (Args.Length > 1) return ImportFromXml(Args[1]);
                    break;
                case "rp_deletefile":
                    if (Args.Length > 1) DeleteFile(Args[1]);
                    break;
                case "rp_rebuildtablefromxml":
                    // Needs both a file and a table name; any existing table with that name is
                    // replaced.
                    if (Args.Length > 2) return ReBuildTableFromXML(Args[1], Args[2], Spp);
                    break;
                case "rp_localdirectories":
                    // With no location argument, the roots of ready drives are listed instead of
                    // subdirectories.
                    if (Args.Length > 1) return GetLocalDirectories(Args[1]);
                    else return GetLocalDirectories("");
                case "rp_localfiles":
                    if (Args.Length > 1) return GetLocalFiles(Args[1]);
                    break;
                case "rp_buildlocaldirectory":
                    if (Args.Length > 1) BuildDirectory(Args[1]);
                    break;
                case "rp_deletelocaldirectory":
                    if (Args.Length > 1) DeleteDirectory(Args[1]);
                    break;
                case "rp_compress":
                    if (Args.Length > 1) CompressLocation(Args[1], Args[2]);
                    break;
                case "rp_extract":
                    if (Args.Length > 1) ExtractFile(Args[1], Args[2]);
                    break;
                case "rp_copy":
                    if (Args.Length > 1)
                    {
                        bool over = true;
                        // Overwrite defaults to true. A fourth argument of "true" keeps it true;
                        // any other text turns it on only when Functions.Val of that text is
                        // positive, so "1" overwrites and "0" does not.
                        if (Args.Length > 3) over = (Args[3].ToLowerInvariant() == "true"?true : (Functions.Val( Args[3])>0));
                        CopyLocation(Args[1], Args[2], over);
                    }
                    break;
                case "rp_importfromxml":
                    if (Args.Length > 2) return ImportDataFromXML(Args[1], Args[2], Spp);
                    break;
                case "rp_convertimagefield":
                    if (Args.Length > 1) ConvertImageField(Args, Spp);
                    break;
                case "rp_convertimage":
                    if (Args.Length > 1) ConvertImageFile(Args, Spp);
                    break;
                case "rp_changecollation":
                    // Collation used when no first argument is given.
                    string LN = "Arabic_CI_AS";
                    if (Args.Length > 1) LN = Args[1];
                    // The second argument turns the flag on only when it is exactly "true" or "1"
                    // after trimming and lowercasing; any other text leaves it false.
                    bool DL = false;
                    if (Args.Length > 2)
                    {
                        switch (Args[2].ToLowerInvariant().Trim())
                        {
                            case "true":
                            case "1":
                                DL = true;
                                break;
                        }
                    }
                    ChangeCollation(LN, DL, Spp);
                    break;
                case "rp_executeweblink":
                    // The page content is returned as a single "Result" cell. The boolean selects
                    // GET (false) or POST (true).
                    if (Args.Length > 1) rd = new DataReader(ExecuteWebLink(Args[1],false));
                    break;
                case "rp_postweblink":
                    if (Args.Length > 1) rd = new DataReader(ExecuteWebLink(Args[1],true));
                    break;
                case "rp_printfastreport":
                    // Whatever text PrintTemplate returns becomes this command's result through
                    // the QuickCommand wrapping below.
                    QuickCommand = FastReportClass.PrintTemplate(Args);
                    break;
            }
            // The wrapping applies only when no reader was built, so a web-link result is never
            // replaced by QuickCommand.
            if (rd == null && !Functions.NoValue(QuickCommand))
            {
                rd = new DataReader(
                        new DataTable() { 
                        Columns={{"Result",typeof(string)}}, 
                        Rows={QuickCommand} 
                          }
                        );
            }
            return rd;
        }
        /// <summary>
        /// Fetches the link through WebAppTools.ReadFile, as a POST when AsPost is true. The
        /// returned text is placed in a table with one "Result" column and one row.
        /// </summary>
        static DataTable ExecuteWebLink(string Lnk,bool AsPost)
        {
            string Content = WebAppTools.ReadFile(Lnk, AsPost);
            return new DataTable() { Columns = { { "Result", typeof(string) } }, Rows = { Content } };
        }
        /// <summary>
        /// Rebuilds the current database under the collation ToLang by running one large T-SQL
        /// batch through Spp.
        /// </summary>
        static void ChangeCollation(string ToLang, bool OnlyNotNull, SpConnection Spp)
        {
            // The master, tempdb, model and msdb databases are left untouched; the method returns
            // without running anything.
            switch (Spp.DatabaseName.ToLowerInvariant())
            {
                case "master":
                case "tempdb":
                case "model":
                case "msdb":
                    return;
            }
            // Any character other than a letter, digit or underscore ends the method silently,
            // because ToLang is inserted directly into the script text as @C.
            foreach (char Ch in ToLang)
            {
                if (!char.IsLetterOrDigit(Ch) && Ch != '_') return;
            }
            // The script defines a helper function that concatenates an object's syscomments text,
            // then switches the database to single-user mode. It collects create/drop statement
            // pairs for foreign keys, primary keys, functions, procedures, views, check
            // constraints and unique/primary constraints, and runs every drop. Next it alters the
            // database collation and re-types each user-table character column, mapping varchar to
            // nvarchar and text to ntext, with a COLLATE clause and the column's original
            // nullability. Finally it re-runs every create, restores multi-user mode, drops the
            // helper function and selects the error table.
            string Qry = "if((Select Count(*) From sysobjects where name='TmpGetObjectStatement')>0) \n \tDrop Function dbo.TmpGetObjectStatement \n exec('Create Function dbo.TmpGetObjectStatement(@D int)returns nvarchar(Max) \n as begin \n declare @R nvarchar(Max) \n Set @R='''' \n declare @T nvarchar(Max) \n DECLARE CTmpGetObjectStatement CURSOR READ_ONLY FAST_FORWARD FOR \n \tselect c.text from dbo.syscomments c, dbo.sysobjects o     where o.id = c.id and c.id =@D order by c.number, c.colid option(robust plan) \n OPEN CTmpGetObjectStatement \n FETCH NEXT FROM CTmpGetObjectStatement INTO @T \n WHILE (@@FETCH_STATUS = 0) \n BEGIN \n \tSet @R=@R+@T \n \tFETCH NEXT FROM CTmpGetObjectStatement INTO @T \n END \n CLOSE CTmpGetObjectStatement \n Deallocate CTmpGetObjectStatement \n return @R \n end') \n declare @C nvarchar(max) \n Set @C='"+ToLang+"' \n declare @Dt nvarchar(max) \n Set @Dt=DB_NAME() \n exec('alter database ['+@Dt+'] SET SINGLE_USER') \n declare @Q nvarchar(max) \n declare @Tb table(CreateQry nvarchar(max),DeleteQry nvarchar(max)) \n declare @ErrTb table(ID int IDENTITY(1,1) NOT NULL,Qry nvarchar(max),Err nvarchar(max)) \n declare @ErID int \n Insert into @Tb(CreateQry,DeleteQry) \n SELECT \n 'if((Select Count(*) From sysobjects where name='''+a.RName+''')=0)ALTER TABLE dbo.'+a.RTable+' WITH CHECK ADD CONSTRAINT ['+a.RName+'] FOREIGN KEY(['+a.RColumn+']) REFERENCES dbo.'+a.FTable+' (['+a.FColumn+'])'+ \n (CASE When a.UpdateAction>0 Then ' ON UPDATE CASCADE' Else '' End)+(CASE When a.DeleteAction>0 Then ' ON Delete CASCADE' Else '' End) \n ,'if((Select Count(*) From sysobjects where name='''+a.RName+''')>0) ALTER TABLE dbo.'+a.RTable+' DROP CONSTRAINT ['+a.RName+']' From \n (Select a3.name As FTable,a2.name as RTable,a1.name as RName,(Select Name From syscolumns Where ID=A.fkeyid And colorder=A.fkey)As RColumn \n ,(Select Name From syscolumns Where ID=A.rkeyid And colorder=A.rkey)As FColumn,OBJECTPROPERTY(a.constid, N'CnstIsDeleteCascade') As DeleteAction \n ,OBJECTPROPERTY(a.constid, N'CnstIsUpdateCascade') As UpdateAction \n FROM sysforeignkeys A JOIN SYSCOLUMNS B ON A.fkey =B.colid AND A.fkeyid=B.id JOIN SYSCOLUMNS C ON A.keyno=C.colid AND A.rkeyid=C.id \n left join sysobjects a1 on a1.id=A.constid \n left join sysobjects a2 on a2.id=A.fkeyid \n left join sysobjects a3 on a3.id=A.rkeyid \n inner Join (select * From sysobjects where xtype='U')f on a2.id=f.id)a \n Insert into @Tb(CreateQry,DeleteQry) \n select 'if((Select Count(*) From sysobjects where name='''+CONSTRAINT_NAME+''')=0) ALTER TABLE dbo.'+TABLE_NAME+' ADD  CONSTRAINT ['+CONSTRAINT_NAME+'] PRIMARY KEY CLUSTERED (['+COLUMN_NAME+'] ASC)ON [PRIMARY]', \n 'if((Select Count(*) From sysobjects where name='''+CONSTRAINT_NAME+''')>0) ALTER TABLE dbo.'+TABLE_NAME+' DROP CONSTRAINT ['+CONSTRAINT_NAME+']' \n FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE \n WHERE OBJECTPROPERTY(OBJECT_ID(CONSTRAINT_SCHEMA + '.' + QUOTENAME(CONSTRAINT_NAME)), 'IsPrimaryKey') = 1 \n Insert into @Tb(CreateQry,DeleteQry) \n select dbo.TmpGetObjectStatement(a.ID) As BuildQry,(CASE a.xtype \n When 'FN' Then 'if((Select count(*) From sysobjects where name='''+oname+''')>0) Drop Function '+oname \n When 'TF' Then 'if((Select count(*) From sysobjects where name='''+oname+''')>0) Drop Function '+oname \n When 'P' Then 'if((Select count(*) From sysobjects where name='''+oname+''')>0) Drop Procedure '+oname \n When 'V' Then 'if((Select count(*) From sysobjects where name='''+oname+''')>0) Drop View '+oname \n End)As DeleteQry From \n (select b.xtype,b.ID,b.name as oname from dbo.syscomments a \n Left Join sysobjects b On a.id=b.id \n left join syscolumns c on b.parent_obj=c.id and a.colid=c.colid \n where b.xtype='FN' or b.xtype='P' or b.xtype='TF' or b.xtype='V' \n group by b.xtype,b.ID,b.name)a \n Order By a.xtype \n Insert into @Tb(CreateQry,DeleteQry) \n Select 'ALTER TABLE dbo.'+b.name+' WITH CHECK ADD  CONSTRAINT ['+a.name+'] CHECK  ('+a.definition+') \n ALTER TABLE dbo.'+b.name+' CHECK CONSTRAINT ['+a.name+']' As BuildQry, \n 'if((Select count(*) From sysobjects where name='''+a.name+''')>0)ALTER TABLE dbo.'+b.name+' DROP CONSTRAINT ['+a.name+']' As DeleteQry \n From sys.check_constraints a \n Left Join sysobjects b On a.parent_object_id=b.id \n Insert into @Tb(CreateQry,DeleteQry) \n select (CASE a.xtype When 'PK' Then 'if((Select Count(*) From sysobjects where name='''+a.name+''')=0) begin ALTER TABLE dbo.'+c.name+' ADD  CONSTRAINT ['+a.name+'] PRIMARY KEY CLUSTERED \n ( \n \t['+b.name+'] ASC \n ) ON [PRIMARY] end' Else 'if((Select Count(*) From sysobjects where name='''+a.name+''')=0) begin ALTER TABLE dbo.'+c.name+' ADD  CONSTRAINT ['+a.name+'] UNIQUE NONCLUSTERED \n ( \n \t['+b.name+'] ASC \n ) ON [PRIMARY] end' End)As BuildQry \n ,'if((Select Count(*) From sysobjects where name='''+a.name+''')>0)ALTER TABLE dbo.'+c.name+' DROP CONSTRAINT ['+a.name+']' As DeleteQry \n From sysobjects a \n left join sysobjects c on a.parent_obj=c.id \n left join sysindexes d on c.id=d.id \n left join syscolumns b on c.id=b.id and d.indid=b.colid \n where a.xtype='UQ' Or a.xtype='PK' \n DECLARE C_tmp CURSOR READ_ONLY FAST_FORWARD FOR \n \tselect DeleteQry From @Tb \n OPEN C_tmp \n FETCH NEXT FROM C_tmp INTO @Q \n WHILE (@@FETCH_STATUS = 0) \n BEGIN \n \tbegin try \n \t\texec(@Q) \n \tend try \n \tbegin catch \n \t\tInsert Into @ErrTb(Qry,Err)Values(@Q,ERROR_MESSAGE()) \n \tend catch \n \tFETCH NEXT FROM C_tmp INTO @Q \n END \n CLOSE C_tmp \n Deallocate C_tmp \n declare @Rtn int \n Set @Rtn=15 \n While((Select Count(*) From @ErrTb)>0 And @Rtn>0) \n begin \n \tSelect Count(*)As Errors From @ErrTb \n \tDECLARE C_tmp CURSOR READ_ONLY FAST_FORWARD FOR \n \t\tselect ID,Qry From @ErrTb \n \tOPEN C_tmp \n \tFETCH NEXT FROM C_tmp INTO @ErID,@Q \n \tWHILE (@@FETCH_STATUS = 0) \n \tBEGIN \n \t\tbegin try \n \t\t\texec(@Q) \n \t\t\tDelete From @ErrTb Where ID=@ErID \n \t\tend try \n \t\tbegin catch \n \t\t\t--Select @Q,ERROR_MESSAGE() \n \t\tend catch \n \t\tFETCH NEXT FROM C_tmp INTO @ErID,@Q \n \tEND \n \tCLOSE C_tmp \n \tDeallocate C_tmp \n \tSet @Rtn=@Rtn-1 \n end \n exec('alter database ['+@Dt+'] COLLATE '+@C) \n Set @C='Arabic_CI_AS'--Arabic_CI_AS \n DECLARE C_tmp CURSOR READ_ONLY FAST_FORWARD FOR \n \tSelect \n \t'Alter Table ['+a.tbl+'] Alter Column ['+a.name+'] '+(case coltype when 'varchar' then 'nvarchar' when 'text' then 'ntext' else coltype end)+ \n \t(CASE When a.length<=0 Then '(max)' \n \tWhen a.xtype=231 Then '('+CONVERT(varchar(15),a.length/2)+')' \n \tWhen a.xtype=167 Then '('+CONVERT(varchar(15),a.length)+')' \n \tElse '' End ) \n \t+' COLLATE '+@C+a.Info1 As Stmnt From \n \t(select b.name As coltype,(CASE a.isnullable When 0 Then ' Not Null ' Else ' Null ' End) As Info1,c.name As tbl,a.* From syscolumns a \n \tInner join sysobjects c on a.id=c.id \n \tleft join systypes b on a.xtype=b.xtype \n \tWhere a.id>1000 "+(OnlyNotNull?"":" And a.collation is not null ")+" and c.xtype='U' And b.name!='sysname')a Order By a.tbl \n OPEN C_tmp \n FETCH NEXT FROM C_tmp INTO @Q \n WHILE (@@FETCH_STATUS = 0) \n BEGIN \n \tbegin try \n \t\texec(@Q) \n \tend try \n \tbegin catch \n \t\tInsert Into @ErrTb(Qry,Err)Values(@Q,ERROR_MESSAGE()) \n \tend catch \n \tFETCH NEXT FROM C_tmp INTO @Q \n END \n CLOSE C_tmp \n Deallocate C_tmp \n DECLARE C_tmp CURSOR READ_ONLY FAST_FORWARD FOR \n \tselect CreateQry From @Tb \n OPEN C_tmp \n FETCH NEXT FROM C_tmp INTO @Q \n WHILE (@@FETCH_STATUS = 0) \n BEGIN \n \tbegin try \n \t\texec(@Q) \n \tend try \n \tbegin catch \n \t\tInsert Into @ErrTb(Qry,Err)Values(@Q,ERROR_MESSAGE()) \n \tend catch \n \tFETCH NEXT FROM C_tmp INTO @Q \n END \n CLOSE C_tmp \n Deallocate C_tmp \n Set @Rtn=15 \n While((Select Count(*) From @ErrTb)>0 And @Rtn>0) \n begin \n \tSelect Count(*)As Errors From @ErrTb \n \tDECLARE C_tmp CURSOR READ_ONLY FAST_FORWARD FOR \n \t\tselect ID,Qry From @ErrTb \n \tOPEN C_tmp \n \tFETCH NEXT FROM C_tmp INTO @ErID,@Q \n \tWHILE (@@FETCH_STATUS = 0) \n \tBEGIN \n \t\tbegin try \n \t\t\texec(@Q) \n \t\t\tDelete From @ErrTb Where ID=@ErID \n \t\tend try \n \t\tbegin catch \n \t\t\t--Select @Q,ERROR_MESSAGE() \n \t\tend catch \n \t\tFETCH NEXT FROM C_tmp INTO @ErID,@Q \n \tEND \n \tCLOSE C_tmp \n \tDeallocate C_tmp \n \tSet @Rtn=@Rtn-1 \n end \n exec('alter database ['+@Dt+'] SET MULTI_USER') \n if((Select Count(*) From sysobjects where name='TmpGetObjectStatement')>0) \n \tDrop Function dbo.TmpGetObjectStatement \n Select * From @ErrTb";
            // Failed drops and creates are logged in @ErrTb and retried for up to 15 passes, with
            // each success removed from the table. A statement that failed because a dependent
            // object was still present can then succeed on a later pass. In the column step, a
            // length of 0 or less becomes (max), xtype 231 has its stored length halved (100
            // becomes 50) and xtype 167 keeps its length. When OnlyNotNull is true, the "collation
            // is not null" filter is omitted.
            Spp.Excute(Qry);
        }
        /// <summary>
        /// Arguments are: 1 source file, 2 optional target file, 3 format, 4 width, 5 height. Width
        /// and height stay 0 when missing and are passed to ZipTools.ConvertImageFile as they are.
        /// A missing source, or a null result from loading or converting, ends the method silently.
        /// </summary>
        static void ConvertImageFile(String[] Args, SpConnection Spp)
        {
            string Fl = "";
            string NwFl = "";
            int w = 0;
            int h = 0;
            if (Args.Length < 2) return;
            Fl = Args[1];
            if (Functions.NoValue(Fl)) return;
            if (Args.Length > 2) NwFl = Args[2];
            // Only "png" and "bmp" (in any case) change the format; anything else, including empty
            // text, keeps Jpeg.
            System.Drawing.Imaging.ImageFormat WI = System.Drawing.Imaging.ImageFormat.Jpeg;
            if (Args.Length > 3)
            {
                switch (Args[3].ToLowerInvariant())
                {
                    case "png":
                        WI = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case "bmp":
                        WI = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                }
            }
            if (Args.Length > 4) w = (int)Functions.Val(Args[4]);
            if (Args.Length > 5) h = (int)Functions.Val(Args[5]);
            Image Img = ZipTools.GetImageFromLoc(Fl);
            if (Img == null) return;
            Image NwImg = ZipTools.ConvertImageFile(Img, w, h);
            if (NwImg == null) return;
            // With no target, the source file itself is replaced, and any exception message is
            // reported through QuickCommand.
            if (Functions.NoValue(NwFl))
            {
                try
                {
                    using (MemoryStream Ms = new MemoryStream())
                    {
                        // The image is encoded into memory before the source is deleted, so a
                        // failed encode leaves the original file in place.
                        NwImg.Save(Ms, WI);
                        if (File.Exists(Fl))
                        {
                            // Img is disposed before the delete, since an Image can keep its
                            // source file open.
                            Img.Dispose();
                            File.Delete(Fl);
                        }
                        File.WriteAllBytes(Fl, Ms.ToArray());
                    }
                }
                catch (Exception Ex) { QuickCommand = Ex.Message; }
            }
            else
            {
                try
                {
                    // With an explicit target, an existing target file is removed and the new
                    // image saved there; exceptions on this path are swallowed without any
                    // message.
                    if (File.Exists(NwFl)) File.Delete(NwFl);
                    NwImg.Save(NwFl, WI);
                }
                catch { }
            }
        }
        /// <summary>
        /// Re-encodes the image stored in every row of a table column. Arguments are: 1 table, 2
        /// field, 3 format, 4 width, 5 height. The table must have an ID column, because rows are
        /// read and updated by it.
        /// </summary>
        static void ConvertImageField(String[] Args, SpConnection Spp)
        {
            string Tble = "";
            string Fld = "";
            int w = 0;
            int h = 0;
            if (Args.Length < 3) return;
            ImageFormat WI = ImageFormat.Jpeg;
            Tble = Args[1];
            Fld = Args[2];
            // Stops unless syscolumns has a column with that name on an object with that table
            // name. Quotes are doubled inside the literals, so a'b becomes a''b.
            if (Spp.GetNumber("Select Count(*) From syscolumns where name='" + Fld.Replace("'", "''") + "'And id=(Select id From sysobjects where name='" + Tble.Replace("'", "''") + "')") < 1) return;
            if (Args.Length > 3)
            {
                switch (Args[3].ToLowerInvariant())
                {
                    case "png":
                        WI = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case "bmp":
                        WI = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                }
            }
            if (Args.Length > 4) w = (int)Functions.Val(Args[4]);
            if (Args.Length > 5) h = (int)Functions.Val(Args[5]);
            // Both the table and field names go through QuoteName; ID is selected so that each
            // update can target its row.
            DataReader Rd = Spp.GetTable("Select ID," + QuoteName(Fld) + " From " + QuoteName(Tble));
            string Data = "";
            while (Rd.Read())
            {
                // ZipTools.ConvertImage returns text that is used directly as the SQL value in the
                // update; an empty result leaves the row unchanged.
                Data = ZipTools.ConvertImage(Rd[Fld], WI, w, h);
                if (!Functions.NoValue(Data))
                {
                    // Each converted row is written back with its own UPDATE while the reader is
                    // still being iterated.
                    Spp.Excute("Update " + QuoteName(Tble) + " Set" + QuoteName(Fld) + "=" + Data + " Where ID=" + Rd.GetString("ID"));
                }
            }
        }
        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so "a]b"
        /// becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string Name)
        {
            return "[" + Name.Replace("]", "]]") + "]";
        }
        /// <summary>
        /// True only when the text starts with "rp_" and GetCommandsArgs recognizes the name.
        /// Device and FTP commands therefore pass only if their names also begin with "rp_".
        /// </summary>
        public static bool IsCommand(string Cmd)
        {
            Cmd = Cmd.ToLowerInvariant().Trim();
            if (Cmd.StartsWith("rp_"))
            {
                List<string> Args = GetCommandsArgs(Cmd);
                return Args.Count > 0;
            }
            else return false;
        }
        /// <summary>
        /// Returns an empty list when the name is unknown; otherwise the lowercased name followed
        /// by trimmed, non-empty arguments. The name is checked against Items, then Dvc_Commands,
        /// then FTP_Commands.
        /// </summary>
        public static List<string> GetCommandsArgs(string Cmd)
        {
            List<string> Args = new List<string>();
            bool IsCmd = false;
            // The name is the text before the first space only when that space sits past index 3;
            // otherwise the whole string is used. For example, "Rp_Copy a,b" gives "rp_copy", and
            // "rp_localdirectories" with no space is taken whole.
            string CCmd = (Cmd.IndexOf(" ") > 3 ? Cmd.Substring(0, Cmd.IndexOf(" ")) : Cmd).ToLowerInvariant();
            string TestLow = "";
            foreach (string FItem in Items)
            {
                if ((TestLow = FItem.ToLowerInvariant().Trim()) == CCmd.Trim())
                {
                    IsCmd = true;
                    break;
                }
            }
            if (!IsCmd)
            {
                foreach (string FItem in Dvc_Commands.GetCommands())
                {
                    if ((TestLow = FItem.ToLowerInvariant().Trim()) == CCmd.Trim())
                    {
                        IsCmd = true;
                        break;
                    }
                }
            }
            if (!IsCmd)
            {
                foreach (string FItem in FTP_Commands.GetCommands())
                {
                    if ((TestLow = FItem.ToLowerInvariant().Trim()) == CCmd.Trim())
                    {
                        IsCmd = true;
                        break;
                    }
                }
            }
            if (IsCmd)
            {
                // Only the name is lowercased; the arguments are cut from the original Cmd, so
                // they keep their case.
                Args.Add(CCmd);
                string Sl, SSl;
                // Sl is everything after the name, found by character count, which works because
                // lowercasing keeps the length the same.
                Sl = Cmd.Substring(CCmd.Length).Trim();
                // Double quotes take precedence: a quoted piece starting with "select " stays
                // whole, and the other pieces are split on commas. For example, "Select a,b From
                // T", C:\x.xml gives ["Select a,b From T", "C:\x.xml"].
                if (Sl.IndexOf("\"") > -1)
                {
                    foreach (string Xmt in Sl.Split('"'))
                    {
                        SSl = Xmt;
                        if (SSl.Trim().ToLowerInvariant().StartsWith("select "))
                            Args.Add(SSl.Trim());
                        else foreach (string TSl in SSl.Split(','))
                            {
                                if (TSl.Trim().Length > 0) Args.Add(TSl.Trim());
                            }
                    }
                }
                else if (Sl.IndexOf("'") > -1)
                {
                    // Single quotes are used only when no double quote appears, and follow the
                    // same rule as above.
                    foreach (string Xmt in Sl.Split('\''))
                    {
                        SSl = Xmt;
                        if (SSl.Trim().ToLowerInvariant().StartsWith("select "))
                            Args.Add(SSl.Trim());
                        else foreach (string TSl in SSl.Split(','))
                            {
                                if (TSl.Trim().Length > 0) Args.Add(TSl.Trim());
                            }
                    }
                }
                else foreach (string TSl in Sl.Split(','))
                    {
                        // With no quotes at all, every comma separates arguments, and empty pieces
                        // are dropped.
                        if (TSl.Trim().Length > 0) Args.Add(TSl.Trim());
                    }
            }
            return Args;
        }
        /// <summary>
        /// Splits text recursively: first on single quotes, then keeps any piece starting with
        /// "select" whole and splits the remaining pieces on commas. For example, 'select a, b', c,
        /// d gives ["select a, b", "c", "d"]; empty pieces are dropped.
        /// </summary>
        static List<string> SplitStatement(string Stmnt)
        {
            Stmnt = Stmnt.Trim();
            List<string> mItems = new List<string>();
            if (Stmnt.IndexOf("'") > -1)
            {
                foreach (string ix in Stmnt.Split('\''))
                {
                    foreach (string Jx in SplitStatement(ix))
                    {
                        mItems.Add(Jx);
                    }
                }
            }
            else if (Stmnt.ToLowerInvariant().StartsWith("select"))
            {
                mItems.Add(Stmnt);
            }
            else if (Stmnt.IndexOf(",") > -1)
            {
                foreach (string ix in Stmnt.Split(','))
                {
                    foreach (string Jx in SplitStatement(ix))
                    {
                        mItems.Add(Jx);
                    }
                }
            }
            else if (Stmnt.Length > 0) mItems.Add(Stmnt);
            return mItems;
        }
        /*Commands For Quick XML*/
        public static void ExportToXml(string[] Args, SpConnection Spp)
        {
            if (Args.Length > 2)
            {
                ExportToXml(Spp.GetResult(Args[1]), Args[2].Replace("\"", "").Replace("'", ""));
            }
        }
        /// <summary>
        /// Writes Rp_Table/Columns/&lt;column&gt;/Type with the .NET type name, then Rp_Table/Data
        /// with one element per row holding one child per written value. Column names are used
        /// directly as element names.
        /// </summary>
        public static void ExportToXml(DataReader Rd, string Lc)
        {
            // An empty result writes nothing and leaves any existing file untouched.
            if (Rd.Count < 1) return;
            // ".xml" is added only when no dot appears after the first character. "out" becomes
            // "out.xml", but "C:\my.dir\out" is left unchanged.
            if (Lc.IndexOf(".") < 1) Lc += ".xml";
            // If an existing file cannot be deleted, the export is abandoned.
            if (!DeleteFile(Lc)) return;
            CheckFileDirecory(Lc);
            global::System.Xml.XmlWriter xmlw = System.Xml.XmlWriter.Create(Lc);
            xmlw.WriteStartElement("Rp_Table");
            xmlw.WriteStartElement("Columns");
            DataColumn Cl;
            foreach (object Qn in Rd.DataColumns)
            {
                Cl = (DataColumn)Qn;
                xmlw.WriteStartElement(Cl.ColumnName);
                xmlw.WriteStartElement("Type");
                xmlw.WriteValue(Cl.DataType.Name);
                xmlw.WriteEndElement();
                xmlw.WriteEndElement();
            }
            xmlw.WriteEndElement();
            xmlw.WriteStartElement("Data");
            int i = 0;
            while (Rd.Read())
            {
                // Rows are named "R_" plus the reader's row index (R_0, R_1, ...). The importers
                // ignore these names and only walk the children.
                xmlw.WriteStartElement("R_" + Rd.CurrentRowIndex);
                foreach (object Qn in Rd.DataColumns)
                {
                    Cl = (DataColumn)Qn;
                    switch (Cl.DataType.Name)
                    {
                        // Binary columns are never written, so every import path leaves them
                        // empty.
                        case "Byte[]":
                            break;
                        case "DateTime":
                            // Null dates are skipped. Commas become dots because the importers
                            // parse this text as a number: ImportFromXml through
                            // DateTime.FromOADate, and ImportToData by subtracting 2.
                            if (!Functions.NoValue(Rd[Cl.ColumnName]))
                            {
                                xmlw.WriteStartElement(Cl.ColumnName);
                                xmlw.WriteValue(Rd.GetDateTimeValue(Cl.ColumnName).ToString().Replace(",", "."));
                                xmlw.WriteEndElement();
                            }
                            break;
                        case "Boolean":
                            // Booleans are always written, as the integer from GetInt, even when
                            // other null values are skipped.
                            xmlw.WriteStartElement(Cl.ColumnName);
                            xmlw.WriteValue(Rd.GetInt(Cl.ColumnName));
                            xmlw.WriteEndElement();
                            break;
                        default:
                            // Other values without content are omitted, so on import those columns
                            // stay null or take their table default.
                            if (!Functions.NoValue(Rd[Cl.ColumnName]))
                            {
                                xmlw.WriteStartElement(Cl.ColumnName);
                                xmlw.WriteValue(Rd.GetString(Cl.ColumnName));
                                xmlw.WriteEndElement();
                            }
                            break;
                    }
                }
                xmlw.WriteEndElement();
            }
            xmlw.WriteEndElement();
            xmlw.WriteEndElement();
            // Close ends the writer and releases the file; until then the output may be
            // incomplete.
            xmlw.Close();
        }
        /// <summary>
        /// Appends the rows of an Rp_Table file to TblName. When no object with that name exists,
        /// it hands off to ReBuildTableFromXML instead. It returns null for a missing file or blank
        /// table name; otherwise a reader that is empty on success or holds one "Exception" row.
        /// </summary>
        public static DataReader ImportDataFromXML(string Lc, string TblName, SpConnection Spp)
        {
            // ".xml" is tried only when the path as given does not exist and lacks that ending, so
            // "C:\x\data" becomes "C:\x\data.xml".
            if (!File.Exists(Lc) && !Lc.ToLowerInvariant().EndsWith(".xml")) Lc += ".xml";
            if (!File.Exists(Lc)) return null;
            string Msg = "";
            DataTable Rt = new DataTable();
            TblName = TblName.Trim();
            if (Functions.NoValue(TblName)) return null;
            // The existence check matches any sysobjects entry with that name, not only tables.
            if (Spp.GetNumber("Select Count(*) From sysobjects Where Name='" + TblName.Replace("'", "''") + "'") < 1)
            {
                return ReBuildTableFromXML(Lc, TblName, Spp);
            }
            string Qry = "";
            try
            {
                XmlDocument Doc = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while it loads.
                Doc.XmlResolver = null;
                Doc.Load(Lc);
                if (Doc.ChildNodes.Count > 0)
                {
                    foreach (XmlNode Nd in Doc.ChildNodes)
                    {
                        // Once Msg holds text, both loops stop and no further sections are
                        // processed.
                        if (!Functions.NoValue(Msg)) break;
                        if (Nd.Name.ToLowerInvariant() == "rp_table")
                        {
                            DataColumnsInformations Info = new DataColumnsInformations();
                            foreach (XmlNode Nd2 in Nd.ChildNodes)
                            {
                                if (!Functions.NoValue(Msg)) break;
                                switch (Nd2.Name.ToLowerInvariant())
                                {
                                    case "columns":
                                        // Info.Cols is filled here and used by the Data case, so
                                        // Columns must come before Data, which is the order
                                        // ExportToXml writes them.
                                        Info = GetTableDetails(Nd2, TblName);
                                        Qry = Info.BuildTableStatement;
                                        break;
                                    case "data":
                                        // Any non-empty text ImportToData returns ends processing
                                        // and is reported as the Exception row.
                                        Msg = ImportToData(Nd2, Info.Cols, TblName, Spp);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Msg = Ex.Message;
            }
            // The error table has a single "Exception" column with one row holding the message.
            if (!Functions.NoValue(Msg))
            {
                Rt.Columns.Clear();
                Rt.Rows.Clear();
                Rt.Columns.Add("Exception", typeof(string));
                Rt.Rows.Add(Msg);
            }
            return new DataReader(Rt);
        }
        /// <summary>
        /// Recreates TblName from the file's column list, then imports its rows. Return values
        /// match ImportDataFromXML: null for a missing file or blank name, otherwise an empty table
        /// or one "Exception" row.
        /// </summary>
        public static DataReader ReBuildTableFromXML(string Lc, string TblName, SpConnection Spp)
        {
            if (!File.Exists(Lc) && !Lc.ToLowerInvariant().EndsWith(".xml")) Lc += ".xml";
            if (!File.Exists(Lc)) return null;
            DataTable Rt = new DataTable();
            TblName = TblName.Trim();
            if (Functions.NoValue(TblName)) return null;
            string Qry = "";
            string Msg = "";
            try
            {
                XmlDocument Doc = new XmlDocument();
                Doc.XmlResolver = null;
                Doc.Load(Lc);
                if (Doc.ChildNodes.Count > 0)
                {
                    foreach (XmlNode Nd in Doc.ChildNodes)
                    {
                        if (!Functions.NoValue(Msg)) break;
                        if (Nd.Name.ToLowerInvariant() == "rp_table")
                        {
                            DataColumnsInformations Info = new DataColumnsInformations();
                            foreach (XmlNode Nd2 in Nd.ChildNodes)
                            {
                                if (!Functions.NoValue(Msg)) break;
                                switch (Nd2.Name.ToLowerInvariant())
                                {
                                    case "columns":
                                        Info = GetTableDetails(Nd2, TblName);
                                        Qry = Info.BuildTableStatement;
                                        break;
                                    case "data":
                                        // The old object is dropped only once a Data section is
                                        // reached, so a file without Data leaves the existing
                                        // table in place.
                                        if (Spp.GetNumber("Select Count(*) From sysobjects where name='" + TblName.Replace("'", "''") + "'") > 0)
                                            Spp.Excute("Drop Table " + QuoteName(TblName));
                                        // When an [ID] column was declared, it becomes a clustered
                                        // primary key named PK_<table>. For example, columns ID
                                        // and Name produce "[ID] [int] NOT NULL,\n
                                        // [Name][nvarchar](max) null" followed by that constraint.
                                        Spp.Excute("CREATE TABLE dbo." + QuoteName(TblName) + "(" + Qry + (Qry.ToLowerInvariant().IndexOf("[id]") > -1 ? ",\n CONSTRAINT " + QuoteName("PK_" + TblName) + " PRIMARY KEY CLUSTERED\n (\n \t[ID]\n ) ON [PRIMARY]\n ) ON [PRIMARY]" : ")"));
                                        Msg = ImportToData(Nd2, Info.Cols, TblName, Spp);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Msg = Ex.Message;
            }
            if (!Functions.NoValue(Msg))
            {
                Rt.Columns.Clear();
                Rt.Rows.Clear();
                Rt.Columns.Add("Exception", typeof(string));
                Rt.Rows.Add(Msg);
            }
            return new DataReader(Rt);
        }
        /// <summary>
        /// Turns a Columns node into column definitions plus a name/type list. A column's type is
        /// read from its InnerText, which is the text of its Type child.
        /// </summary>
        static DataColumnsInformations GetTableDetails(XmlNode Nd2,string TblName)
        {
            StringAndTypeCollection Cols = new StringAndTypeCollection();
            string Qry = "";
            foreach (XmlNode Nd3 in Nd2.ChildNodes)
            {
                // The separator is added only after the first definition has been written.
                if (Qry.Length > 1) Qry += ",\n ";
                if (Nd3.Name.ToLowerInvariant()=="id")
                {
                    // A column named "id" in any case becomes a NOT NULL int, whatever type the
                    // file records for it.
                    Qry += "[ID] [int] NOT NULL";
                    Cols.Add(new StringAndType(Nd3.Name, typeof(int)));
                }
                else
                switch (Nd3.InnerText.ToLowerInvariant())
                {
                    case "byte[]":
                        Qry += "[" + Nd3.Name + "][image] null";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(byte[])));
                        break;
                    case "datetime":
                        Qry += "[" + Nd3.Name + "][datetime] null";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(DateTime)));
                        break;
                    case "double":
                        // Numeric and bit columns are NOT NULL with a default of 0, and the
                        // default constraint is named DF_<table>_<column>, e.g. DF_Items_Price.
                        // Image, datetime, uniqueidentifier and nvarchar columns allow null.
                        Qry += "[" + Nd3.Name + "][float] NOT NULL CONSTRAINT " + QuoteName("DF_" + TblName + "_" + Nd3.Name) + " DEFAULT (0)";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(double)));
                        break;
                    case "byte":
                        Qry += "[" + Nd3.Name + "][tinyint] NOT NULL CONSTRAINT " + QuoteName("DF_" + TblName + "_" + Nd3.Name) + " DEFAULT (0)";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(byte)));
                        break;
                    case "int32":
                        Qry += "[" + Nd3.Name + "][int] NOT NULL CONSTRAINT " + QuoteName("DF_" + TblName + "_" + Nd3.Name) + " DEFAULT (0)";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(int)));
                        break;
                    case "int16":
                        Qry += "[" + Nd3.Name + "][smallint] NOT NULL CONSTRAINT " + QuoteName("DF_" + TblName + "_" + Nd3.Name) + " DEFAULT (0)";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(Int16)));
                        break;
                    case "guid":
                        Qry += "[" + Nd3.Name + "][uniqueidentifier] null";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(Guid)));
                        break;
                    case "boolean":
                        Qry += "[" + Nd3.Name + "][bit] NOT NULL CONSTRAINT " + QuoteName("DF_" + TblName + "_" + Nd3.Name) + " DEFAULT (0)";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(bool)));
                        break;
                    // Any type name not listed here becomes nvarchar(max) and is treated as a
                    // string.
                    default:
                    case "string":
                        Qry += "[" + Nd3.Name + "][nvarchar](max) null";
                        Cols.Add(new StringAndType(Nd3.Name, typeof(string)));
                        break;
                }
            }
            return new DataColumnsInformations(Cols, Qry);
        }
        /// <summary>
        /// Inserts each row element of a Data node into TblName with one INSERT per row. It returns
        /// the text from the last Excute call, or the first text longer than 30 characters, which
        /// stops the import early.
        /// </summary>
        static string ImportToData(XmlNode Nd2, StringAndTypeCollection Cols,string TblName,SpConnection Spp)
        {
             string Qry = "";
             string Msg = "";
             string Cols2 = "";
             string Qts = "";
            // A Top 0 select reads the table's column list without fetching any rows; no columns
            // gives "No Data Found".
            DataReader Dt = Spp.GetTable("Select Top 0 * From "+QuoteName(TblName));
            if (Dt.DataColumns.Count < 1)
            {
                return "No Data Found";
            }
            else
            {
                int J = 0;
                for (J = 0; J < Cols.Items.Count;J++ )
                {
                    if (!Dt.ColumnExists(Cols.Items[J].Name))
                    {
                        // XML columns the table lacks are dropped; J is stepped back so the item
                        // that shifts into this index is checked too.
                        Cols.Items.RemoveAt(J);
                        J--;
                    }
                }
                // Columns whose colstat is 1 are also removed from the list, so no values are
                // inserted into them; only the first matching entry per name is removed.
                Dt = Spp.GetTable("Select name From syscolumns where colstat=1 And id=(Select id From sysobjects Where name='" + TblName.Replace("'", "''") + "')");
                int i;
                while(Dt.Read())
                {
                    for (i = 0; i < Cols.Items.Count; i++)
                    {
                        if (Cols.Items[i].Name.ToLowerInvariant() == Dt.GetString("name").ToLowerInvariant())
                        {
                            Cols.Items.RemoveAt(i);
                            break;
                        }
                    }
                }
                foreach (XmlNode Nd3 in Nd2.ChildNodes)
                {
                    Qry = "";
                    Cols2 = "";
                    Qts = "";
                    foreach (XmlNode Nd4 in Nd3.ChildNodes)
                    {
                        Qts = "";
                        // A lookup entry with an empty name counts as no match, so elements for
                        // removed or unknown columns are skipped.
                        StringAndType Pf = Cols[Nd4.Name];
                        if (Pf.Name.Length > 0)
                        {
                            switch (Cols[Nd4.Name].DataType.Name.ToLowerInvariant())
                            {
                                case "byte[]":
                                    break;
                                case "datetime":
                                    // The stored number is reduced by 2 because SQL Server's
                                    // datetime day count starts two days after the OLE Automation
                                    // date origin; for example, "45000.5" is inserted as 44998.5.
                                    if (Nd4.InnerText.Length > 2) Qts = (Functions.CDouble(Nd4.InnerText) - 2).ToString();
                                    break;
                                case "double":
                                case "byte":
                                case "int32":
                                case "int16":
                                    // Every numeric type goes through CDouble, so the value is
                                    // written as a plain number.
                                    if (Nd4.InnerText.Length > 0) Qts = Functions.CDouble(Nd4.InnerText).ToString();
                                    break;
                                case "guid":
                                    if (Nd4.InnerText.Length > 2) Qts = "'" + Nd4.InnerText.Replace("'", "''") + "'";
                                    break;
                                case "boolean":
                                    Qts = Nd4.InnerText.Trim();
                                    // "0" or "false" (in any case) becomes 0 and any other
                                    // non-empty text becomes 1, e.g. "yes" becomes 1.
                                    if (Qts.Length > 0) Qts = (Qts == "0" || Qts.ToLowerInvariant() == "false") ? "0" : "1";
                                    break;
                                case "string":
                                    // Strings are written as N'' literals with quotes doubled, so
                                    // text in any language keeps its characters.
                                    if (Nd4.InnerText.Length > 0) Qts = "N'" + Nd4.InnerText.Replace("'", "''") + "'";
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Empty values are left out of both the column list and the value list, so
                        // those columns take their defaults.
                        if (Qts.Length > 0)
                        {
                            if(Qry.Length>0)
                            {
                                Qry += ",";
                                Cols2 += ",";
                            }
                            Cols2 += Nd4.Name;
                            Qry += Qts;
                        }

                    }
                    Qry = "Insert Into " + QuoteName(TblName) + "(" + Cols2 + ")Values(" + Qry + ")";
                    Msg = Spp.Excute(Qry);
                    // Excute's return text is treated as an error only when it is longer than 30
                    // characters.
                    if (Msg.Length > 30)
                    {
                        return Msg;
                    }
                }
                return Msg;
            }
        }
        /// <summary>
        /// Loads an Rp_Table file into an in-memory DataTable without touching a database. It
        /// returns null when the file is missing; any exception replaces the table with a single
        /// "Exception" row.
        /// </summary>
        public static DataReader ImportFromXml(string Qry)
        {
            if (!File.Exists(Qry) && !Qry.ToLowerInvariant().EndsWith(".xml")) Qry += ".xml";
            if (!File.Exists(Qry)) return null;
            DataTable Dt = new DataTable();
            try
            {
                XmlDocument Doc = new XmlDocument();
                Doc.XmlResolver = null;
                Doc.Load(Qry);
                if (Doc.ChildNodes.Count > 0)
                {
                    foreach (XmlNode Nd in Doc.ChildNodes)
                    {
                        if (Nd.Name.ToLowerInvariant() == "rp_table")
                        {
                            foreach (XmlNode Nd2 in Nd.ChildNodes)
                            {
                                switch (Nd2.Name.ToLowerInvariant())
                                {
                                    case "columns":
                                        foreach (XmlNode Nd3 in Nd2.ChildNodes)
                                        {
                                            // The column type comes from the Type child's text;
                                            // any unlisted name becomes a string column.
                                            switch (Nd3.InnerText.ToLowerInvariant())
                                            {
                                                case "byte[]":
                                                    Dt.Columns.Add(Nd3.Name, typeof(byte[]));
                                                    break;
                                                case "datetime":
                                                    Dt.Columns.Add(Nd3.Name, typeof(DateTime));
                                                    break;
                                                case "double":
                                                    Dt.Columns.Add(Nd3.Name, typeof(double));
                                                    break;
                                                case "byte":
                                                    Dt.Columns.Add(Nd3.Name, typeof(byte));
                                                    break;
                                                case "int32":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Int32));
                                                    break;
                                                case "int16":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Int16));
                                                    break;
                                                case "guid":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Guid));
                                                    break;
                                                case "boolean":
                                                    Dt.Columns.Add(Nd3.Name, typeof(bool));
                                                    break;
                                                default:
                                                case "string":
                                                    Dt.Columns.Add(Nd3.Name, typeof(string));
                                                    break;
                                            }
                                        }
                                        break;
                                    case "data":
                                        foreach (XmlNode Nd3 in Nd2.ChildNodes)
                                        {
                                            DataRow Rw = Dt.NewRow();
                                            foreach (XmlNode Nd4 in Nd3.ChildNodes)
                                            {
                                                // Values are matched to columns by element name; an
                                                // element naming no declared column raises an
                                                // exception, which the catch below reports.
                                                switch (Dt.Columns[Nd4.Name].DataType.Name.ToLowerInvariant())
                                                {
                                                    case "byte[]":
                                                        break;
                                                    case "datetime":
                                                        // Date text is read as an OLE Automation day number
                                                        // after commas become dots.
                                                        if (Nd4.InnerText.Length > 2) Rw[Nd4.Name] = DateTime.FromOADate(Functions.CDouble(Nd4.InnerText.Replace(",", ".")));
                                                        break;
                                                    case "double":
                                                    case "byte":
                                                    case "int32":
                                                    case "int16":
                                                        // All numeric kinds are assigned the double from
                                                        // CDouble, including byte, Int16 and Int32 columns.
                                                        Rw[Nd4.Name] = Functions.CDouble(Nd4.InnerText);
                                                        break;
                                                    case "guid":
                                                        Rw[Nd4.Name] = Nd4.InnerText;
                                                        break;
                                                    case "boolean":
                                                        // Only the exact text "0" gives false; "false" or
                                                        // any other text gives true, matching the integer
                                                        // form ExportToXml writes.
                                                        if (Nd4.InnerText == "0")
                                                            Rw[Nd4.Name] = false;
                                                        else
                                                            Rw[Nd4.Name] = true;
                                                        break;
                                                    case "string":
                                                        Rw[Nd4.Name] = Nd4.InnerText;
                                                        break;
                                                }
                                            }
                                            Dt.Rows.Add(Rw);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Rows read before the failure are discarded along with the columns.
                Dt.Columns.Clear();
                Dt.Rows.Clear();
                Dt.Columns.Add("Exception", typeof(string));
                Dt.Rows.Add(Ex.Message);
            }
            return new DataReader(Dt);
        }
        /// <summary>
        /// Returns Location/Name rows for the subdirectories of Lc. With no location, ready drive
        /// roots are listed instead, with the drive name in both columns; a path that does not
        /// exist gives an empty table.
        /// </summary>
        public static DataReader GetLocalDirectories(string Lc)
        {
            DataTable Dt = new DataTable();
            Dt.Columns.Add("Location", typeof(string));
            Dt.Columns.Add("Name", typeof(string));
            if (Functions.NoValue(Lc))
            {
                foreach (DriveInfo Inf in DriveInfo.GetDrives())
                {
                    // Drives that are not ready are left out.
                    if (Inf.IsReady)
                        Dt.Rows.Add(new object[] { Inf.Name, Inf.Name });
                }
            }
            else if(Directory.Exists(Lc))
            {
                string Dir;
                DirectoryInfo sInf;
                foreach(string FDir in Directory.GetDirectories(Lc))
                {
                    Dir=FDir;
                    sInf = new DirectoryInfo(Dir);
                    Dt.Rows.Add(new object[] { Dir, sInf.Name });
                }
            }
            return new DataReader(Dt);
        }
        /// <summary>
        /// Lists the files directly inside Lc as full path, file name and NetName. A path that does
        /// not exist gives an empty table.
        /// </summary>
        public static DataReader GetLocalFiles(string Lc)
        {
            DataTable Dt = new DataTable();
            Dt.Columns.Add("Location", typeof(string));
            Dt.Columns.Add("Name", typeof(string));
            Dt.Columns.Add("NetName", typeof(string));
            if (Directory.Exists(Lc))
            {
                string Dir;
                FileInfo sInf;
                string Sgnu;
                foreach (string FDir in Directory.GetFiles(Lc))
                {
                    Dir = FDir;
                    sInf = new FileInfo(Dir);
                    Sgnu = sInf.Name;
                    // NetName is the file name cut at its first dot, so "report.v2.xml" gives
                    // "report".
                    if (Sgnu.IndexOf(".") > -1) Sgnu = Sgnu.Substring(0, Sgnu.IndexOf("."));
                    Dt.Rows.Add(new object[] { Dir, sInf.Name,Sgnu });
                }
            }
            return new DataReader(Dt);
        }
        /*End Commands For Quick XML*/
        public static void CheckFileDirecory(string XFileName)
        {
            CheckAndBuildDirecory(Functions.GetDirectoryFromLocation(XFileName));
        }
        public static void CheckAndBuildDirecory(string XFileName)
        {
            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(XFileName)) Directory.CreateDirectory(XFileName);
        }
        /*File management */
        public static bool BuildDirectory(string XFileName)
        {
            try
            {
                CheckAndBuildDirecory(XFileName);
            }
            catch {
                return false;
            }
            return true;

        }
        public static bool DeleteDirectory(string XFileName)
        {
            try
            {
                // The delete is recursive; a missing folder or any failure returns false.
                Directory.Delete(XFileName, true);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies a folder through ZipTools.DirectoryCopy or a single file through File.Copy. When
        /// neither exists, nothing happens and the method still returns true. Exceptions give
        /// false.
        /// </summary>
        public static bool CopyLocation(string Lc, string Tlc,bool ovrWrite)
        {
            try
            {
                if (Directory.Exists(Lc)) ZipTools.DirectoryCopy(Lc, Tlc, true, ovrWrite);
                else if (File.Exists(Lc)) File.Copy(Lc, Tlc, ovrWrite);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Unpacks archive Lc into Tlc, returning false on any exception.
        /// </summary>
        public static bool ExtractFile(string Lc, string Tlc)
        {
            try
            {
                ZipTools.Extract(Lc, Tlc);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool CompressLocation(string Lc, string Tlc)
        {
            try
            {
                // ".zip" is added only when the target has no dot anywhere, so "backup" becomes
                // "backup.zip" but "C:\my.dir\backup" is left unchanged.
                if (Tlc.IndexOf(".") < 0) Tlc += ".zip";
                ZipTools.Compress(Lc, Tlc);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when the file is absent or was deleted, and false only when the delete
        /// throws. ExportToXml relies on this before writing.
        /// </summary>
        public static bool DeleteFile(string XFileName)
        {
            if (File.Exists(XFileName))
            {
                try
                {
                    File.Delete(XFileName);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        /*End File management */
        public static string QuickCommand = "";
    }
}
