INSERT INTO ProvDokuments (ProvDokumentid, JavaScriptObject) VALUES (N'PROV-1', N'{"Bezeichnung":"Provisional letter","APIValues":[]}');
INSERT INTO _OnDoc_API_TestScripts (id, JsonObjekt) VALUES (N'SCRIPT-1', N'{"Bezeichnung":"Test script letter"}');
