/*
 * Checks the KVKK context against a fresh in-memory SQLite database per test: that each entity
 * survives a save and reload and lands in its expected table, that the attribute-built index on
 * KvkkTanim is unique over title, firm and IsletmeId, and that Ornek.Kodu is limited to 1 to 50
 * characters. It also checks that the two views join their source rows and translate the consent
 * state into text. Each test that touches data builds its own database through NewDb, so no state
 * is shared between tests.
 */
using System.ComponentModel.DataAnnotations;
using GalbeLor.KVKK;
using GalbeLor.KVKK.Model.Entities;
using GalbeLor.KVKK.Model.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace GalbeLor.Tests
{
    public class KvkkTests
    {
        /// <summary>
        /// A fixed date lets the tests compare values read back from the views with exact equality.
        /// </summary>
        private static readonly DateTime Tarih = new DateTime(2026, 1, 2);

        /// <summary>
        /// The scripts are read relative to the working directory; the caller owns the returned
        /// context and its open connection and disposes both with it.
        /// </summary>
        private static KvkkDbContext NewDb()
        {
            var db = new KvkkDbContext(new DbContextOptionsBuilder<KvkkDbContext>().UseSqlite("Data Source=:memory:").Options);
            db.Database.OpenConnection();
            db.Database.EnsureCreated();
            db.Database.ExecuteSqlRaw(File.ReadAllText("platform.sql"));
            db.Database.ExecuteSqlRaw(File.ReadAllText("KVKK/Sql/Views.sql"));
            return db;
        }

        [Fact]
        public void EachRecordRoundTripsThroughItsTable()
        {
            using var db = NewDb();
            db.AddRange(new BelgeTip { Ad = "Sözleşme", BlackList = true },
                new KvkkKisiOnay { SozlesmeId = 1, ContactsId = 2, Okundu = true },
                new KvkkMaster { KvkkId = 1, KullaniciId = 2, Okundu = true },
                new KvkkOnayDurum { KullaniciId = 2, KvkkTanimId = 1, ApplicationId = 3, Tarih = Tarih, Durum = (int)KvkkOnayDurumTip.Okunmadi },
                new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 1, IsletmeId = 1, DuzenlemeTarihi = Tarih },
                new Ornek { Kodu = "A1" },
                new SozlesmeMaster { SozlesmeId = 1, KullaniciId = 2, Okundu = true },
                new SozlesmeTanim { Kodu = "S1", BelgeTip = 1, YayinTarihi = Tarih, KVKKMi = true });
            db.SaveChanges();
            // Clearing the tracker makes the Single() calls below return entities built from
            // stored rows instead of the tracked instances.
            db.ChangeTracker.Clear();

            // For a scalar SqlQueryRaw, EF Core expects the column to be named Value, hence the
            // alias.
            var tables = db.Database.SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToHashSet();
            // The listed names need only be a subset, since the platform script adds tables of its
            // own.
            Assert.Superset(new HashSet<string> { "TblKVKKBelgeTip", "TblKVKKKisiOnay", "TblKVKKMaster", "TblKVKKOnayDurum", "TblKVKKTanim", "TblOrnek", "TblSozlesmeMaster", "TblKVKKSozlesmeTanim" }, tables);
            Assert.Equal("Sözleşme", db.BelgeTip.Single().Ad);
            Assert.Equal(2, db.KvkkKisiOnay.Single().ContactsId);
            Assert.Equal(KvkkOnayDurumTip.Okunmadi, (KvkkOnayDurumTip)db.KvkkOnayDurum.Single().Durum);
            Assert.True(db.SozlesmeTanim.Single().KVKKMi);
        }

        [Fact]
        public void TitleIsUniqueWithinOneFirmAndIsletme()
        {
            using var db = NewDb();
            // Exactly one index must exist on KvkkTanim, so any extra IndexKey group would fail
            // here.
            var index = Assert.Single(db.Model.FindEntityType(typeof(KvkkTanim)).GetIndexes());
            Assert.Equal("Başlık", index.Name);
            Assert.True(index.IsUnique);
            Assert.Equal(new[] { "Baslik", "FirmaId", "IsletmeId" }, index.Properties.Select(p => p.Name));

            // Two rows with the same title but different FirmaId are both allowed, because
            // uniqueness covers all three columns together.
            db.AddRange(new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 1, IsletmeId = 1 }, new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 2, IsletmeId = 1 });
            db.SaveChanges();
            db.Add(new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 1, IsletmeId = 1 });
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }

        [Fact]
        public void OrnekKoduIsRequiredAndAtMostFiftyCharacters()
        {
            // With validateAllProperties true, length rules are checked as well as Required;
            // without it only Required would run.
            static bool Valid(string kodu)
            {
                var ornek = new Ornek { Kodu = kodu };
                return Validator.TryValidateObject(ornek, new ValidationContext(ornek), new List<ValidationResult>(), true);
            }

            // An empty string fails Required, 51 characters fail the length limit, and exactly 50
            // characters passes.
            Assert.False(Valid(""));
            Assert.False(Valid(new string('A', 51)));
            Assert.True(Valid(new string('A', 50)));
        }

        [Fact]
        public void SozlesmeViewNamesTheBelgeTipAndKeepsAContractWithNoEditDate()
        {
            using var db = NewDb();
            var belgeTip = new BelgeTip { Ad = "Aydınlatma Metni" };
            db.Add(belgeTip);
            db.SaveChanges();
            db.AddRange(new SozlesmeTanim { Kodu = "S1", BelgeTip = (int)belgeTip.Id, DuzenlemeTarihi = Tarih },
                new SozlesmeTanim { Kodu = "S2", BelgeTip = (int)belgeTip.Id });
            db.SaveChanges();

            // Ordering by Kodu puts S1, which has a date, first and S2, which has none, second, so
            // the view must keep a contract with a null edit date.
            var rows = db.VwKVKKSozlesmeTanim.OrderBy(v => v.Kodu).ToList();
            Assert.All(rows, v => Assert.Equal("Aydınlatma Metni", v.BelgeTipAdi));
            Assert.Equal(Tarih, rows[0].DuzenlemeTarihi);
            Assert.Null(rows[1].DuzenlemeTarihi);
        }

        [Fact]
        public void OnayDurumViewJoinsUserTitleApplicationAndStateText()
        {
            using var db = NewDb();
            // The user and application rows have no DbSet in the context, so they are inserted
            // with raw SQL; their ids 7 and 3 match the foreign values set below.
            db.Database.ExecuteSql($"INSERT INTO TblKullanici (Id, Ad, Soyad) VALUES ({7}, {"Ayşe"}, {"Yılmaz"})");
            db.Database.ExecuteSql($"INSERT INTO TblApplication (Id, Aciklama) VALUES ({3}, {"Portal"})");
            var tanim = new KvkkTanim { Baslik = "Aydınlatma", FirmaId = 1, IsletmeId = 1 };
            db.Add(tanim);
            db.SaveChanges();
            foreach (var durum in new[] { KvkkOnayDurumTip.Okundu, KvkkOnayDurumTip.Okunmadi })
                db.Add(new KvkkOnayDurum { KullaniciId = 7, KvkkTanimId = tanim.Id, ApplicationId = 3, Tarih = Tarih, Durum = (int)durum });
            db.SaveChanges();

            // The expected order puts Okundu before Okunmadı, so it relies on Okundu's stored
            // number being the smaller; DurumSonuc is the text that the view gives each state.
            var rows = db.VwKVKKOnayDurum.OrderBy(v => v.Durum).ToList();
            Assert.Equal(new[] { "Okundu", "Okunmadı" }, rows.Select(v => v.DurumSonuc));
            // Both rows must carry the joined user name, KVKK title, application text and the
            // unchanged date.
            Assert.All(rows, v => Assert.Equal(("Ayşe", "Yılmaz", "Aydınlatma", "Portal", Tarih), (v.Ad, v.Soyad, v.KvkkBaslik, v.ApplcicationAciklama, v.Tarih)));
        }
    }
}
