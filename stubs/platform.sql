-- Stand-in for the larger program's user and application tables: only the columns that the
-- VwKVKKOnayDurum view reads.
CREATE TABLE TblKullanici (Id INTEGER PRIMARY KEY, Ad TEXT, Soyad TEXT);
CREATE TABLE TblApplication (Id INTEGER PRIMARY KEY, Aciklama TEXT);
