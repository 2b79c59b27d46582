/*
 * Applies a chosen font to the current selection in a running InDesign instance by generating
 * script text and having InDesign run it. FontInteractionWithIdScript writes a single-font JSX
 * file, runs it over COM, and reads back a result file whose token-prefixed content signals a
 * failure. FontInteractionWithId instead builds an ordered list of candidate font names and first
 * runs it as a VBScript in a separate process; if that throws, it sends an equivalent JavaScript
 * string over COM. Generated files live in the LocalTemp tool directory, and RunVBScript and
 * RunJsScriptByVB write the same idvb.vbs path, so they must not run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using EvriVio.InteractionForElectron.Utils;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;


namespace EvriVio.InteractionForElectron.Intraction
{
    /// <summary>
    /// 直接操作Id换字
    /// </summary>
    public class IdInteraction
    {
        
        /// <summary>
        /// Writes the JSX file and returns its path. The old script and result file are deleted
        /// first, so output from an earlier run cannot be read as this run's; failures to delete
        /// are ignored.
        /// </summary>
        private static string InputIdScript(string fontEngName, string token, string resultPath)
        {
            var idscriptPath = Path.Combine(LocalTemp.GetToolPath(), "SwapIdScript1.jsx");
            try
            {
                File.Delete(idscriptPath);
                File.Delete(resultPath);
            }
            catch
            {
            }
            // Escapes the name for a double-quoted JavaScript literal, so a quote in the font name
            // becomes \" instead of ending the string early.
            string safeFontEngName = fontEngName.Replace("\\", "\\\\").Replace("\"", "\\\"");
            // The writer is closed inside the using block, so all content is flushed before the
            // path is returned and handed to InDesign.
            using (FileStream fs = new FileStream(idscriptPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs);
                // Any error thrown by ReplaceIdFont is caught inside the script and written to the
                // result file. Script-side failures therefore arrive as file content rather than
                // as a COM exception.
                sw.WriteLine("try{");
                sw.WriteLine("    ReplaceIdFont();");
                sw.WriteLine("}");
                sw.WriteLine("catch (e){");
                sw.WriteLine("    WriteMsgToFile(e);");
                sw.WriteLine("}");
                sw.WriteLine("function WriteMsgToFile(str){");
                // The Windows path sits inside a JavaScript string literal, so each backslash is
                // doubled.
                sw.WriteLine("    var fileOut = new File(\"" + resultPath.Replace("\\", "\\\\") + "\");");
                sw.WriteLine("    fileOut.open(\"w\", \"TEXT\");");
                // The token and a trailing space come before the message, so the caller can check
                // that the file was written by this run.
                sw.WriteLine("    fileOut.write(\"" + token + " \");");
                sw.WriteLine("    fileOut.write(str);");
                sw.WriteLine("    fileOut.close();");
                sw.WriteLine("}");
                sw.WriteLine("function ReplaceIdFont(){");
                // With no open document the function writes nothing, and the caller then reports
                // success.
                sw.WriteLine("    if (app.documents.length != 0){");
                // Requires exactly one selected object; none or several selected objects both
                // produce the no-text-selected message.
                sw.WriteLine("      if (app.selection.length == 1){");
                sw.WriteLine("          switch (app.selection[0].constructor.name){");
                sw.WriteLine("                case \"InsertionPoint\":");
                sw.WriteLine("                case \"Character\":");
                sw.WriteLine("                case \"Word\":");
                sw.WriteLine("                case \"TextStyleRange\":");
                sw.WriteLine("                case \"Line\":");
                sw.WriteLine("                case \"Paragraph\":");
                sw.WriteLine("                case \"TextColumn\":");
                sw.WriteLine("                case \"Text\":");
                sw.WriteLine("                case \"Story\":");
                sw.WriteLine("                    var text = app.selection[0];");
                sw.WriteLine("                    text.appliedFont = \"" + safeFontEngName + "\";");
                sw.WriteLine("                    break;");
                // A selected text frame gets the font on each of its paragraphs in turn.
                sw.WriteLine("                case \"TextFrame\":");
                sw.WriteLine("                    var t = app.selection[0];");
                sw.WriteLine("                    for (var j = 0; j < t.paragraphs.length; j++){");
                sw.WriteLine("                        var p = t.paragraphs[j];");
                sw.WriteLine("                        p.appliedFont = \"" + safeFontEngName + "\"; ");
                sw.WriteLine("                    }");
                sw.WriteLine("                    break;");
                // Any other object type writes a message naming its constructor, which the caller
                // returns as the outcome.
                sw.WriteLine("                default:");
                sw.WriteLine("                    WriteMsgToFile(\"选中内容是\" + app.selection[0].constructor.name + \"没有文本\");");
                sw.WriteLine("                    break;");
                sw.WriteLine("            }");
                sw.WriteLine("        }");
                sw.WriteLine("        else{");
                sw.WriteLine("            WriteMsgToFile(\"没选中文本\");");
                sw.WriteLine("        }");
                sw.WriteLine("    }");
                sw.WriteLine("}");
                sw.Close();
                sw.Dispose();
            }
            return idscriptPath;
        }


       /// <summary>
       /// Returns a string starting with "Id-": the script's own message, a failure with the
       /// exception text, or Id-Success.
       /// </summary>
       public static string FontInteractionWithIdScript(string fontEngName, IntPtr handle, int trytimes = 1)
        {
            Log.i("FontInteractionWithIdScript  fontEngName=" + fontEngName);
            string appinfo = "";
            // An empty path ends the call before any script is written, and appinfo filled in by
            // the search is appended to the message.
            string idpath = FontInteraction.SearchSoftwarePath("InDesign", handle, ref appinfo);
            Log.i("FontInteractionWithIdScript  idpath=" + idpath);
            if (string.IsNullOrEmpty(idpath))
                return "Id-没找到Id软件目录  " + appinfo;

            // A new GUID on each call lets the prefix check below accept only text written by this
            // run's script.
            string token = Guid.NewGuid().ToString();
            string resultPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            try
            {
                string idscriptPath = InputIdScript(fontEngName, token, resultPath);
                // If the ProgID is not registered, GetTypeFromProgID returns null and
                // CreateInstance throws; that exception is handled by the catch below.
                var app = (InDesign._Application)Activator.CreateInstance(Type.GetTypeFromProgID("InDesign.Application"));
                app.DoScript(idscriptPath, InDesign.idScriptLanguage.idJavascript);
                // The script writes only on failure: a message behind this run's token.
                string result = File.Exists(resultPath) ? File.ReadAllText(resultPath) : "";
                // For example, file content "<token> 没选中文本" makes the method return "Id-没选中文本".
                if (result.StartsWith(token + " "))
                    return "Id-" + result.Substring(token.Length + 1);
            }
            catch (Exception ex)
            {
                // COM and file errors both end up here, and the full exception text goes into the
                // returned string.
                return "Id-换字失败，原因：" + ex.ToString();
            }
            Log.i("FontInteractionWithIdScript  end" );

            // Also reached when the script wrote nothing, such as when no document is open.
            return "Id-Success";
            
        }

        /// <summary>
        /// Tries RunVBScript first and falls back to RunJsScriptByCOM on any exception. Both
        /// generated scripts swallow their own errors, so a success string means the script ran,
        /// not that a candidate name matched.
        /// </summary>
        public static string FontInteractionWithId(string fontName, string fontSubFamily, string fontNameId, IntPtr handle)
        {
            Log.i("FontInteractionWithId----------------------------------start");
            try
            {
                //首先用vbs脚本尝试
               
                RunVBScript(fontName, fontSubFamily, fontNameId);
                Log.i("FontInteractionWithId----------------------------------end");
                return "Id-Success,脚本";
            }
            catch (Exception ex)
            {
                Log.i("FontInteractionWithId e=" + ex.ToString());
                try
                {
                    // Reached only when the VBScript stage throws, for example when the .vbs file
                    // is missing or its process cannot start.
                    RunJsScriptByCOM(fontName, fontSubFamily, fontNameId);
                    Log.i("FontInteractionWithId----------------------------------end");
                    return "Id-Success, COM";
                }
                catch (Exception ex2)
                {
                    Log.i("FontInteractionWithId----------------------------------end");
                    // Only the second exception is returned; the first one is only logged above.
                    return "Id-换字失败，原因：" + ex2.ToString();
                }
           
            }
 
        }

        /// <summary>
        /// Builds an ordered list of candidate font names, then JavaScript that applies the first
        /// accepted candidate to every text-like selected object.
        /// </summary>
        private static string GetJsScript(string fontName, string fontSubFamily, string fontNameId)
        {
            List<string> names = new List<string>();

            // The name ID is tried before any derived name.
            if (!string.IsNullOrEmpty(fontNameId))
                names.Add(fontNameId);
            names.Add(fontName);
            // An empty or "regular" subfamily, compared case-insensitively, adds no style
            // variants.
            if (!string.IsNullOrEmpty(fontSubFamily) && !(fontSubFamily.Equals("regular", StringComparison.OrdinalIgnoreCase)))
            {
                string name=fontName + " " + fontSubFamily;
              
                // Each space, scanned right to left, is replaced by a tab in its own candidate.
                // For "Alpha Beta" plus "Bold", this adds "Alpha Beta\tBold" and then "Alpha\tBeta
                // Bold".
                for (int index = name.Length - 1; index >= 0; index--)
                {
                   
                    if (name[index] == ' ')
                    {

                        // InDesign names a font as family and style separated by a tab, so each
                        // split tries a different family/style boundary.
                        string tabbedName = name.Substring(0, index) + "\t" + name.Substring(index + 1);

                        names.Add(tabbedName);
                        Log.i("尝试：" + tabbedName);
                    }

                }
            }

            // Family-only variants: "Alpha Beta" yields "Alpha\tBeta".
            for (int index = fontName.Length - 1; index >= 0; index--)
            {
                if (fontName[index] == ' ')
                {

                    string tabbedName = fontName.Substring(0, index) + "\t" + fontName.Substring(index + 1);

                    names.Add(tabbedName);
                    Log.i("尝试：" + tabbedName);
                }

            }

            // Appends the family-only tab variants a second time; the script reaches them only if
            // every earlier candidate failed.
            for (int index = fontName.Length - 1; index >= 0; index--)
            {
                if (fontName[index] == ' ')
                {
                    
                    string tabbedName = fontName.Substring(0, index) + "\t" + fontName.Substring(index + 1);
           
                    names.Add(tabbedName);
                    Log.i("尝试：" +tabbedName);
                }
                  
            }

            if (!string.IsNullOrEmpty(fontSubFamily) && !(fontSubFamily.Equals("regular", StringComparison.OrdinalIgnoreCase)))
            {
                // Reassigns the local fontName to the full name, which appends the same full-name
                // variants built in the first block. fontName is not used after this block.
                fontName = fontName + " " + fontSubFamily;
                for (int index = fontName.Length - 1; index >= 0; index--)
                {

                    if (fontName[index] == ' ')
                    {

                        string tabbedName = fontName.Substring(0, index) + "\t" + fontName.Substring(index + 1);

                        names.Add(tabbedName);
                        Log.i("尝试：" + tabbedName);
                    }

                }
            }
            // Loops over every selected object, unlike InputIdScript, which needs exactly one.
            string script = " try {\r\n" +
                            "    if (app.documents.length > 0) {\r\n" +
                            "      if (app.selection.length > 0) {\r\n" +
                            "        for (var a = 0; a < app.selection.length; a++) {\r\n" +
                            "          switch (app.selection[a].constructor.name) {\r\n" +
                            "            case 'InsertionPoint':\r\n" +
                            "            case 'Character':\r\n" +
                            "            case 'Word':\r\n" +
                            "            case 'TextStyleRange':\r\n" +
                            "            case 'Line':\r\n" +
                            "            case 'Paragraph':\r\n" +
                            "            case 'TextColumn':\r\n" +
                            "            case 'Text':\r\n" +
                            "            case 'Story':\r\n" +
                            "              var appliedSuccessfully = false;\r\n" +
                            "              var text = app.selection[a];\n";
            foreach (var nameItem in names)
            {
                // Each candidate becomes a guarded try block, and the first name whose assignment
                // does not throw sets the flag that skips the rest. Backslashes and single quotes
                // are escaped for the single-quoted literal; tabs are left literal.
                script += "                if (!appliedSuccessfully) {\r\n                  try {\r\n                    text.appliedFont = app.fonts.item('" + nameItem.Replace("\\", "\\\\").Replace("'", "\\'") + "');\r\n                    appliedSuccessfully = true;\r\n                  } catch (e1) { }\r\n                }\n";

            }
            script += "              break;\r\n" +
                           "            case 'TextFrame':\r\n" +
                           "              var t = app.selection[a];\r\n" +
                           "              for (var j = 0; j < t.paragraphs.length; j++) {\r\n" +
                           "                var appliedSuccessfully = false;\r\n" +
                           "                var p = t.paragraphs[j];\n";
            foreach (var nameItem in names)
            {
                script += "                  if (!appliedSuccessfully) {\r\n                    try {\r\n                      p.appliedFont = app.fonts.item('" + nameItem.Replace("\\", "\\\\").Replace("'", "\\'") + "');\r\n                      appliedSuccessfully = true;\r\n                    } catch (e1) { }\r\n                  }\n";

            }
            // The outer catch discards every error, so DoScript over COM does not surface script
            // failures.
            script += "              }\r\n" +
                           "              break;\r\n" +
                           "            default: break;\r\n" +
                           "          }\r\n" +
                           "        }\r\n" +
                           "      }\r\n" +
                           "    }\r\n" +
                           "  } catch (e) { }";
            return script;
        }

        /// <summary>
        /// Starts InDesign over COM from its ProgID and runs the generated JavaScript text
        /// directly, without writing a file.
        /// </summary>
        private static void RunJsScriptByCOM(string fontName, string fontSubFamily, string fontNameId)
        {

            
            Log.i("RunJsScriptByCOM start");

            var applicationType = Type.GetTypeFromProgID("InDesign.Application");
            Log.i("RunJsScriptByCOM 1");
            
            var app = (InDesign._Application)Activator.CreateInstance(applicationType);
            Log.i("RunJsScriptByCOM 2");
            // The script is passed as text, together with an empty argument array, the
            // script-request undo mode and "FontSwap" as the undo name.
            app.DoScript(GetJsScript(fontName, fontSubFamily, fontNameId), InDesign.idScriptLanguage.idJavascript, new object[0], InDesign.idUndoModes.idScriptRequest, "FontSwap");
            Log.i("RunJsScriptByCOM end");
        }

        /// <summary>
        /// Builds the same kind of candidate list as GetJsScript, without the repeated blocks, and
        /// writes a VBScript that applies the first accepted name. The script then runs as a
        /// separate process and this method waits for it to finish.
        /// </summary>
        private static void RunVBScript(string fontName, string fontSubFamily, string fontNameId)
        {
            Log.i("RunVBScript run vb start");
            
            List<string> names = new List<string>();

            if (!string.IsNullOrEmpty(fontNameId))
                names.Add(fontNameId);
            names.Add(fontName);

            // The order is: name ID, family name, full-name tab variants right to left, then
            // family tab variants.
            if (!string.IsNullOrEmpty(fontSubFamily) && !(fontSubFamily.Equals("regular", StringComparison.OrdinalIgnoreCase)))
            {
                string name = fontName+" "+fontSubFamily;
                for (int index = name.Length - 1; index >= 0; index--)
                {

                    if (name[index] == ' ')
                    {

                        string tabbedName = name.Substring(0, index) + "\t" + name.Substring(index + 1);

                        names.Add(tabbedName);
                        Log.i("尝试：" + tabbedName);
                    }

                }
            }

            for (int index = fontName.Length - 1; index >= 0; index--)
            {
                if (fontName[index] == ' ')
                {

                    string tabbedName = fontName.Substring(0, index) + "\t" + fontName.Substring(index + 1);

                    names.Add(tabbedName);
                    Log.i("尝试：" + tabbedName);
                }

            }

         



            // The top-level On Error Resume Next lets a missing InDesign or a failed call continue
            // silently, so the process still exits normally.
            string content = "On Error Resume Next" + "\r\n";
            content += "Set myInDesign = CreateObject(\"InDesign.Application\")" + "\r\n";
            content += "If myInDesign.Documents.Count <> 0 Then" + "\r\n";
            content += "If myInDesign.Selection.Count <> 0 Then" + "\r\n";
            // VBScript collections are 1-based, so the loop counts down from Count to 1.
            content += "For myCounter = myInDesign.Selection.Count To 1 Step -1" + "\r\n";
            content += "Select Case TypeName(myInDesign.Selection.Item(myCounter))" + "\r\n";
            content += "Case \"InsertionPoint\", \"Character\", \"Word\", \"TextStyleRange\", \"Line\", \"Paragraph\", \"TextColumn\", \"Text\", \"Story\", \"InsertionPoint\":" + "\r\n";
            content += "Set myText = myInDesign.Selection.Item(myCounter)" + "\r\n";
            // Do ... Loop While False runs its body exactly once; it exists only so Exit Do can
            // skip the remaining attempts.
            content += "Do" + "\r\n";
            foreach (var nameItem in names)
            {
                // Repeating On Error Resume Next resets Err before each attempt, so the Err.Number
                // check below reflects only that one assignment.
                content += "On Error Resume Next" + "\r\n";
                // Embedded double quotes are doubled, as VBScript string literals require.
                content += "myText.appliedFont = \"" + nameItem.Replace("\"", "\"\"") + "\"" + "\r\n";
                // Exit Do leaves the attempts, not the selection's For, as soon as a name is
                // accepted, so later, looser candidates are never tried after a match.
                content += "If Err.Number = 0 Then Exit Do" + "\r\n";

            }
            content += "Loop While False" + "\r\n";
            content += "Case \"TextFrame\":" + "\r\n";
            content += "Set tF = myInDesign.Selection.Item(myCounter)" + "\r\n";
            content += "If tF.paragraphs.Count <> 0 Then" + "\r\n";
            // Each paragraph of a selected text frame gets its own Do block, so a match in one
            // paragraph does not stop the search for another.
            content += "For tfCounter = tF.paragraphs.Count To 1 Step -1" + "\r\n";
            content += "Do" + "\r\n";
            foreach (var nameItem in names)
            {
                content += "On Error Resume Next" + "\r\n";
                content += "tF.paragraphs.Item(tfCounter).appliedFont = \"" + nameItem.Replace("\"", "\"\"") + "\"" + "\r\n";
                content += "If Err.Number = 0 Then Exit Do" + "\r\n";

            }
            content += "Loop While False" + "\r\n";

            content += "Next" + "\r\n";
            content += "End If" + "\r\n";
            content += "End Select" + "\r\n";
            content += "Next" + "\r\n";
            content += "End If" + "\r\n";
            content += "End If" + "\r\n";


            // The same file name is used by RunJsScriptByVB.
            string vbPath = Path.Combine(LocalTemp.GetToolPath(), "idvb.vbs");

            Log.i("RunVBScript vbPath=" + vbPath);
            try
            {
                File.Delete(vbPath);
            }
            catch (Exception)
            {

            }
            FileStream fsv = new FileStream(vbPath, FileMode.Create, FileAccess.Write);
            // The content is encoded as UTF-16 little-endian so that non-ASCII font names keep
            // their characters.
            UnicodeEncoding unicode = new UnicodeEncoding();
            byte[] contb = unicode.GetBytes(content);
            fsv.Write(contb, 0, contb.Length);
            fsv.Flush();
            fsv.Close();
            fsv.Dispose();
            if (File.Exists(vbPath))
            {
                // Starting a .vbs path runs it through its file association. WaitForExit blocks
                // until the script ends, so the file is deleted only after it has run.
                Process vbprocess = Process.Start(vbPath);
                vbprocess.WaitForExit();
                Log.i("RunVBScript end");
                try
                {
                    File.Delete(vbPath);
                    Log.i("RunVBScript vbs deleted");
                }
                catch (Exception)
                {

                }
              
            }
            else
            {
                Log.i("RunVBScript vb file gone");
                // Throwing here makes FontInteractionWithId fall back to the COM path.
                throw new Exception("vbs file not exist");
            }

        }

        /// <summary>
        /// Writes the GetJsScript output to a JSX file, then generates a VBScript that asks
        /// InDesign to run that file and starts it as a separate process.
        /// </summary>
        private static void RunJsScriptByVB(string fontName, string fontSubFamily, string fontNameId)
        {
            Log.i("RunJsScriptByVB start");
            string scriptContent = GetJsScript(fontName, fontSubFamily,fontNameId);
            
            string jsPath = Path.Combine(LocalTemp.GetToolPath(), "SwapIdsScript.jsx");
            Log.i("jsPath=" + jsPath);
            try
            {
                File.Delete(jsPath);
            }
            catch (Exception)
            {
                
                
            }
            using (FileStream fs = new FileStream(jsPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs);
                
                sw.WriteLine(scriptContent);
                sw.Close();

            }
            Log.i("RunJsScriptByVB getvbcode");
            string cont = string.Empty;
            cont += "Set d = CreateObject(\"InDesign.Application\")" + "\r\n";
            cont += "If d Is Nothing Then" + "\r\n";
            cont += "Console.WriteLine(\"empty\")" + "\r\n";
            cont += "Else" + "\r\n";
            // The enum is written as its integer value because the generated VBScript cannot refer
            // to the interop enum type.
            cont += "d.DoScript \"" + jsPath + "\", " + (int)InDesign.idScriptLanguage.idJavascript + "\r\n";
            cont += "End If";

            string vbPath = Path.Combine(LocalTemp.GetToolPath(), "idvb.vbs");
            Log.i("vbPath=" + vbPath);
            try
            {
                File.Delete(vbPath);
            }
            catch (Exception)
            {

            }
            Log.i("RunJsScriptByVB run vb start");
            FileStream fsv = new FileStream(vbPath, FileMode.Create, FileAccess.Write);
            UnicodeEncoding unicode = new UnicodeEncoding();
            byte[] contb = unicode.GetBytes(cont);
            fsv.Write(contb, 0, contb.Length);
            fsv.Flush();
            fsv.Close();
            fsv.Dispose();
            if (File.Exists(vbPath))
            {
                // Same launch-and-wait sequence as RunVBScript: delete the file after the process
                // exits, and throw if the file was never written.
                Process vbprocess = Process.Start(vbPath);
                vbprocess.WaitForExit();
                Log.i("RunJsScriptByVB end");
                try
                {
                    File.Delete(vbPath);
                    Log.i("RunJsScriptByVB vbs deleted");
                }
                catch (Exception)
                {
                    
                }
               

            }
            else
            {
                Log.i("RunJsScriptByVB vb file gone");
                throw new Exception("vbs file not exist");
            }
        }
    }
}
