CREATE TRIGGER dbo.tr_DokKhGenerateIBAN ON dbo.dok__Dokument AFTER INSERT
AS
BEGIN
	-- Automatyczne generowanie rachunku dla płatnika każdego dodanego dokumentu
	SET NOCOUNT ON;
	
	DECLARE @kh_Id INT;
	DECLARE platnicy CURSOR LOCAL FAST_FORWARD FOR
		SELECT DISTINCT dok_PlatnikId FROM inserted WHERE dok_PlatnikId IS NOT NULL;
	OPEN platnicy;
	FETCH NEXT FROM platnicy INTO @kh_Id;
	WHILE @@FETCH_STATUS = 0
	BEGIN
		EXEC dbo.spGenerateIBAN @kh_Id;
		FETCH NEXT FROM platnicy INTO @kh_Id;
	END
	CLOSE platnicy;
	DEALLOCATE platnicy;
END
