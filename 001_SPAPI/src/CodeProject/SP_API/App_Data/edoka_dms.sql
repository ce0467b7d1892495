CREATE TABLE ProvDokuments (ProvDokumentid nvarchar(50) NOT NULL PRIMARY KEY, JavaScriptObject nvarchar(max) NULL);
CREATE TABLE _OnDoc_API_TestScripts (id nvarchar(50) NOT NULL PRIMARY KEY, JsonObjekt nvarchar(max) NULL);
