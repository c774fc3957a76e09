CREATE VIEW VwKVKKSozlesmeTanim AS
SELECT s.Id, s.Kodu, s.BelgeTip, s.Baslik, s.Icerik, s.DuzenlemeTarihi, s.DuzenlemeNo, s.YayinTarihi,
       s.YayinlandiMi, s.KVKKMi, b.Ad AS BelgeTipAdi
FROM TblKVKKSozlesmeTanim s
LEFT JOIN TblKVKKBelgeTip b ON b.Id = s.BelgeTip;

CREATE VIEW VwKVKKOnayDurum AS
SELECT o.Id, o.KullaniciId, k.Ad, k.Soyad, o.KvkkTanimId, t.Baslik AS KvkkBaslik, o.ApplicationId,
       a.Aciklama AS ApplcicationAciklama, o.Tarih, o.Durum,
       CASE o.Durum WHEN 1 THEN 'Okundu' WHEN 2 THEN 'Okunmadı' END AS DurumSonuc
FROM TblKVKKOnayDurum o
LEFT JOIN TblKullanici k ON k.Id = o.KullaniciId
LEFT JOIN TblKVKKTanim t ON t.Id = o.KvkkTanimId
LEFT JOIN TblApplication a ON a.Id = o.ApplicationId;
