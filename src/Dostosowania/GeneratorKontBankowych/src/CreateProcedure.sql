CREATE PROCEDURE dbo.spGenerateIBAN
	@kh_Id INT
AS
BEGIN
	-- Generowanie rachunku bankowego kontrahenta tak, jak robi to zestawienie GenKontBankowych (MnGenerujClick)
	SET NOCOUNT ON;
	
	DECLARE @NrBanku VARCHAR(35), @IdRachunku VARCHAR(35), @Tryb VARCHAR(10), @NazwaBanku VARCHAR(51), @Cechy VARCHAR(255);
	DECLARE @Symbol VARCHAR(50), @NIP VARCHAR(50), @NrId VARCHAR(50), @Numer VARCHAR(50), @Proba INT;
	DECLARE @Ciag VARCHAR(100), @Mod INT, @MaxId INT;
	
	-- Parametry zapisane w oknie Parametry
	SELECT @NrBanku = adr_Telefon, @IdRachunku = adr_Faks, @Tryb = LTRIM(RTRIM(adr_Skrytka)), @NazwaBanku = adr_Nazwa,
		@Cechy = ISNULL(adr_NazwaPelna, '')
	FROM dbo.adr__Ewid WHERE adr_Symbol LIKE 'GenKontBankowych';
	
	IF LEN(ISNULL(@NrBanku, '')) = 0 OR LEN(ISNULL(@IdRachunku, '')) = 0 OR ISNULL(@Tryb, '') NOT IN ('0', '1')
		RETURN;
	IF @NrBanku LIKE '%[^0-9]%' OR @IdRachunku LIKE '%[^0-9]%'
		RETURN;
	
	-- Kontrahent z listy zestawienia, bez aktywnego rachunku podstawowego
	SELECT @Symbol = kh_Symbol, @NIP = REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(adr_NIP, ''))), '-', ''), ' ', '')
	FROM dbo.kh__Kontrahent INNER JOIN dbo.adr__Ewid ON kh__Kontrahent.kh_Id = adr__Ewid.adr_IdObiektu
	WHERE kh_Id = @kh_Id AND adr_TypAdresu = 1 AND kh_Zablokowany = 0 AND kh_Osoba = 0;
	IF @@ROWCOUNT = 0
		RETURN;
	IF EXISTS (SELECT rb_Id FROM dbo.rb__RachBankowy
		WHERE rb_IdObiektu = @kh_Id AND rb_TypObiektu = 1 AND rb_Podstawowy = 1 AND rb_Status = 'N')
		RETURN;
	
	-- Tylko kontrahenci o przypisanych cechach "[id][id]"; "-1" lub pusty ciąg nie ogranicza
	IF @Cechy NOT IN ('', '-1') AND NOT EXISTS (SELECT ck_IdCecha FROM dbo.kh_CechaKh
		WHERE ck_IdKhnt = @kh_Id AND CHARINDEX('[' + CAST(ck_IdCecha AS VARCHAR(10)) + ']', @Cechy) > 0)
		RETURN;
	
	-- Tryb 0: symbol, a gdy nie jest liczbą lub numer jest zajęty, identyfikator kontrahenta; tryb 1: NIP
	SET @Proba = 0;
	SET @Numer = '';
	WHILE @Numer = '' AND @Proba < 2
	BEGIN
		SET @NrId = CASE WHEN @Tryb = '1' THEN @NIP WHEN @Proba = 0 THEN @Symbol ELSE CAST(@kh_Id AS VARCHAR(50)) END;
		SET @Proba = CASE WHEN @Tryb = '1' THEN 2 ELSE @Proba + 1 END;
		IF @NrId LIKE '%[^0-9]%'
			CONTINUE;
		
		-- 16 cyfr po numerze banku: identyfikator rachunku i numer kontrahenta obcięty lub uzupełniony zerami z lewej
		IF LEN(@IdRachunku) + LEN(@NrId) > 16
			SET @NrId = LEFT(@NrId, 16 - LEN(@IdRachunku));
		ELSE
			SET @NrId = RIGHT(REPLICATE('0', 16) + @NrId, 16 - LEN(@IdRachunku));
		
		-- Cyfry kontrolne: 98 - (numer z dopisanym PL00 jako 252100) mod 97
		SET @Ciag = @NrBanku + @IdRachunku + @NrId + '252100';
		SET @Mod = 0;
		WHILE LEN(@Ciag) > 0
		BEGIN
			SET @Mod = CAST(CAST(@Mod AS VARCHAR(2)) + LEFT(@Ciag, 4) AS INT) % 97;
			SET @Ciag = STUFF(@Ciag, 1, 4, '');
		END
		SET @Numer = RIGHT('0' + CAST(98 - @Mod AS VARCHAR(2)), 2) + @NrBanku + @IdRachunku + @NrId;
		
		IF EXISTS (SELECT rb_Id FROM dbo.rb__RachBankowy WHERE rb_Numer = @Numer AND rb_Status = 'N')
			SET @Numer = '';
	END
	IF @Numer = ''
		RETURN;
	
	SELECT @MaxId = ISNULL(MAX(rb_Id), 0) + 1 FROM dbo.rb__RachBankowy;
	INSERT INTO dbo.rb__RachBankowy (rb_Id, rb_Nazwa, rb_TypObiektu, rb_Numer, rb_Bank, rb_IBAN, rb_IdWaluty, rb_Podstawowy,
		rb_Opis, rb_Analityka, rb_Status, rb_IdObiektu, rb_ZFSS, rb_US, rb_PodstawowyWirtualny, rb_Mnemonik, rb_Licznik,
		rb_Wirtualny, rb_TypIdentyfikacjiPlatnosci)
	VALUES (@MaxId, 'Rachunek', 1, @Numer, @NazwaBanku, 1, 'PLN', 1, NULL, NULL, 'N', @kh_Id, 0, 0, 0, NULL, 0, 0, 0);
	
	IF NOT EXISTS (SELECT ido_nazwa FROM dbo.ins_ident WHERE ido_nazwa = 'rb__RachBankowy')
		INSERT INTO dbo.ins_ident (ido_wartosc, ido_nazwa, ido_minIdValue) VALUES (@MaxId + 1, 'rb__RachBankowy', 0);
	ELSE
		UPDATE dbo.ins_ident SET ido_wartosc = @MaxId + 1 WHERE ido_nazwa = 'rb__RachBankowy';
END
