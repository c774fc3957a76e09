/*
 * Runs the KVKK model end to end against an in-memory SQLite database. It builds the schema and
 * runs the SQL scripts, then stores contract definitions and reads them through the contract view.
 * It shows that a repeated KvkkTanim key is refused, records two consent states and reads them
 * through the consent view, and validates an Ornek with an empty code.
 */
using System.ComponentModel.DataAnnotations;
using GalbeLor.KVKK;
using GalbeLor.KVKK.Model.Entities;
using GalbeLor.KVKK.Model.Enums;
using Microsoft.EntityFrameworkCore;

var folder = AppContext.BaseDirectory;
using var db = new KvkkDbContext(new DbContextOptionsBuilder<KvkkDbContext>().UseSqlite("Data Source=:memory:").Options);
// The in-memory database lives only while this connection stays open, so it is opened before
// EnsureCreated; otherwise the schema would be lost when EF Core closes the connection.
db.Database.OpenConnection();
db.Database.EnsureCreated();
db.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(folder, "platform.sql")));
db.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(folder, "KVKK", "Sql", "Views.sql")));

var belgeTip = new BelgeTip { Ad = "Aydınlatma Metni" };
db.Add(belgeTip);
// Saving first assigns belgeTip.Id, which the contract rows below need as their BelgeTip value.
db.SaveChanges();
db.AddRange(new SozlesmeTanim { Kodu = "S1", BelgeTip = (int)belgeTip.Id, Baslik = "Üyelik", DuzenlemeTarihi = DateTime.Today },
    new SozlesmeTanim { Kodu = "S2", BelgeTip = (int)belgeTip.Id, Baslik = "Çerez" });
db.SaveChanges();
// S2 has no DuzenlemeTarihi, so the view returns null for it and "-" is printed.
foreach (var v in db.VwKVKKSozlesmeTanim)
    Console.WriteLine($"Sözleşme {v.Kodu} {v.Baslik}: {v.BelgeTipAdi}, düzenleme {v.DuzenlemeTarihi?.ToShortDateString() ?? "-"}");

var tanim = new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 1, IsletmeId = 1 };
db.AddRange(tanim, new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 2, IsletmeId = 1 });
db.SaveChanges();
db.Add(new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 1, IsletmeId = 1 });
try
{
    db.SaveChanges();
}
catch (DbUpdateException)
{
    Console.WriteLine("KvkkTanim: 'Aydınlatma' already exists for FirmaId 1, IsletmeId 1; refused.");
    // Clearing the tracker drops the rejected Added row; left tracked, every later SaveChanges
    // would try to insert it again and fail.
    db.ChangeTracker.Clear();
}

// The interpolated values are sent as parameters; these tables have no DbSet here, so raw SQL
// fills them.
db.Database.ExecuteSql($"INSERT INTO TblApplication (Id, Aciklama) VALUES ({1}, {"Portal"})");
db.Database.ExecuteSql($"INSERT INTO TblKullanici (Id, Ad, Soyad) VALUES ({1}, {"Ayşe"}, {"Yılmaz"})");
db.Database.ExecuteSql($"INSERT INTO TblKullanici (Id, Ad, Soyad) VALUES ({2}, {"Mehmet"}, {"Kaya"})");
db.AddRange(new KvkkOnayDurum { KullaniciId = 1, KvkkTanimId = tanim.Id, ApplicationId = 1, Tarih = DateTime.Now, Durum = (int)KvkkOnayDurumTip.Okundu },
    new KvkkOnayDurum { KullaniciId = 2, KvkkTanimId = tanim.Id, ApplicationId = 1, Tarih = DateTime.Now, Durum = (int)KvkkOnayDurumTip.Okunmadi });
db.SaveChanges();
foreach (var v in db.VwKVKKOnayDurum)
    Console.WriteLine($"Onay: {v.Ad} {v.Soyad}, {v.KvkkBaslik}, {v.ApplcicationAciklama}: {v.DurumSonuc}");

var ornek = new Ornek { Kodu = "" };
var results = new List<ValidationResult>();
Validator.TryValidateObject(ornek, new ValidationContext(ornek), results, true);
Console.WriteLine($"Ornek: {string.Join("; ", results.Select(r => r.ErrorMessage))}");
