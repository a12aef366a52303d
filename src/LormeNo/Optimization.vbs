' DB最適化（LormeNo.exeのOptimizationから cscript で呼ばれる）
' 引数：DBファイル パスワード　戻り値：0 正常終了　1 異常終了
Option Explicit
Dim sDb, sTmp, sCon, oFso
sDb = WScript.Arguments(0)
sTmp = sDb & ".opt.mdb"
sCon = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=" & WScript.Arguments(1) & ";Data Source="
Set oFso = CreateObject("Scripting.FileSystemObject")
On Error Resume Next
If oFso.FileExists(sTmp) Then oFso.DeleteFile sTmp
CreateObject("JRO.JetEngine").CompactDatabase sCon & sDb, sCon & sTmp
If Err.Number = 0 Then oFso.CopyFile sTmp, sDb, True
If Err.Number = 0 Then oFso.DeleteFile sTmp
WScript.Quit Abs(Err.Number <> 0)
