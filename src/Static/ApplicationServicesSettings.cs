/*
 * Holds the client's API settings, a large table of endpoint, storage and short key strings, and a
 * few enums for request values. ApplicationServicesSettings.API carries the three base addresses.
 * EndPoint copies them once into BaseUrl, BaseUrlNew and BaseNakesUrl when its static fields
 * initialize, and every derived endpoint string is built from those copies by interpolation at
 * that same moment. The base addresses must therefore be assigned before any EndPoint field is
 * first read. Later changes to the API object or to BaseUrl are not reflected in endpoints already
 * built.
 */
namespace SharedComponent.Static
{
    public static class ApplicationServicesSettings
    {
        public const string ServicesUrl = "API";

        /// <summary>
        /// Shared mutable instance whose three properties start as null. Whatever fills it must do
        /// so before EndPoint's static initialization, which reads it only once.
        /// </summary>
        public static API API { get; set; } = new API();       
    }

    /// <summary>
    /// The code below joins baseUrl with "/api/..." but baseUrlNew with "api/...". So baseUrl is
    /// expected without a trailing slash and baseUrlNew with one, and a missing or extra slash
    /// shows up in every endpoint derived from it.
    /// </summary>
    public class API
    {
        public string baseUrl { get; set; }
        public string baseUrlNew { get; set; }
        public string nakesUrl { get; set; }
    }

    public static class EndPoint
    {
        /// <summary>
        /// Enum members below use explicit values, so their numbers stay the same if members are
        /// reordered. The Description texts can only be read through reflection on the attribute.
        /// </summary>
        public enum EnumThreeDPrinting_Jenis
        {
            [System.ComponentModel.Description("USG")]
            USG = 0,
        }

        public enum EnumVoucher_JenisPotongan
        {
            [System.ComponentModel.Description("Prosentase")]
            Prosentase = 0,

            [System.ComponentModel.Description("Nominal")]
            Nominal = 1
        }

        public enum JenisKelamin
        {
            /// <summary>
            /// Unknown uses -1, so 0 and 1 remain the two known values. Any range check over this
            /// enum must allow the negative member.
            /// </summary>
            BelumDiketahui = -1,
            LakiLaki = 0,
            Perempuan = 1
        }

        public enum KonsultasiOffline_JenisPemeriksaan
        {
            [System.ComponentModel.Description("Kehamilan")]
            Kehamilan = 0,

            [System.ComponentModel.Description("Non Kehamilan (Ginekologi)")]
            Ginekologi = 1
        }

        /// <summary>
        /// Four states with fixed numbers 0 to 3. MenungguVerifikasi is 3 even though it sits
        /// between not yet verified (0) and the outcomes 1 and 2.
        /// </summary>
        public enum StatusVerifikasiKTPUser
        {
            BelumVerifikasi = 0,

            SudahVerifikasi = 1,

            GagalVerifikasi = 2,

            MenungguVerifikasi = 3
        }

        /// <summary>
        /// A static field rather than a const, so it is read at run time and can be reassigned.
        /// </summary>
        public static string VersionApp = "3.13.3 (beta)";

        /// <summary>
        /// The storage addresses are consts, so any referencing assembly embeds their text at build
        /// time and needs a rebuild to see a change.
        /// </summary>
        public const string VoucherStorage = "https://staffstore.example/datanakes/Voucher/";

        public const string ForumStorage = "https://patientstore.example/aset/Forum/";

        public const string ForumSementaraStorage = "https://patientstore.example/sementara/Forum/";

        public const string Media_KontenStorage = "https://patientstore.example/aset/MediaKonten/";

        public const string Media_KontenSementaraStorage = "https://patientstore.example/sementara/MediaKonten/";

        public const string ThreeDPrint_MasterItemStorage = "https://patientstore.example/aset/ThreeDMasterItem/";


        /// <summary>
        /// Copied, not linked. The value is read from ApplicationServicesSettings.API once, when
        /// EndPoint's static fields run, which is no later than the first read of any EndPoint
        /// field. If baseUrl is still null then, interpolation treats it as empty, and
        /// RegisterEndPoint, for example, becomes just "/api/Users/register".
        /// </summary>
        public static string BaseUrl = ApplicationServicesSettings.API.baseUrl;

        public static string BaseUrlNew = ApplicationServicesSettings.API.baseUrlNew;

        public static string BaseNakesUrl = ApplicationServicesSettings.API.nakesUrl;


        public static string GagalBanyakConfirmationEmail =
            "Gagal Terlalu Banyak, Harap Resend OTP";

        /// <summary>
        /// MIME types are listed in lowercase and uppercase forms. An exact, case-sensitive lookup
        /// therefore accepts "image/png" or "image/PNG" but not a mixed form such as "image/Png".
        /// </summary>
        public static string[] extYgDiijinkan = new[] { "image/png", "image/PNG", "image/jpeg", "image/JPEG", "image/jpg", "image/JPG" };

        public static string ArtikelHeaderUrl = "https://patientstore.example/artikel/Artikel_Header/";

        /// <summary>
        /// Static initializers run in textual order, so each derived string may only build on
        /// fields declared above it; a field declared later would still be null and add an empty
        /// segment. With BaseUrlNew set to "B/", this line gives "B/api/v1/DiaryGinekologi/" and
        /// the next gives "B/api/v1/DiaryGinekologi/CekIjinScanner/".
        /// </summary>
        public static string DiaryGinekologiEndPoint = $"{BaseUrlNew}api/v1/DiaryGinekologi/";
        public static string DiaryGinekologi_CekIjinEndPoint = $"{DiaryGinekologiEndPoint}CekIjinScanner/";
        public static string DiaryGinekologi_TransferDataEndPoint = $"{DiaryGinekologiEndPoint}TransferDiaryGinekologiNakesKePasien/";

        public static string DiaryGinekologi_ProgramHamilEndPoint = $"{BaseUrlNew}api/v1/ProgramHamil/";
        public static string DiaryGinekologi_KandunganLainnyaEndPoint = $"{BaseUrlNew}api/v1/KandunganLainnya/";
        public static string DiaryGinekologi_KeluargaBerencanaEndPoint = $"{BaseUrlNew}api/v1/KeluargaBerencana/";
        public static string DiaryGinekologi_RiwayatGinekologiEndPoint = $"{BaseUrlNew}api/v1/RiwayatGinekologi/";

        public static string ForumEndPoint = $"{BaseUrlNew}api/v1/Forum/";
        public static string Forum_SubscribeEndPoint = $"{ForumEndPoint}subscribe/";
        public static string Forum_UnSubscribeEndPoint = $"{ForumEndPoint}unsubscribe/";

        public static string Forum_PertanyaanEndPoint = $"{BaseUrlNew}api/v1/Forumpertanyaan/";
        public static string Forum_Pertanyaan_ForumEndPoint = $"{Forum_PertanyaanEndPoint}forum/";
        public static string Forum_Pertanyaan_TerbaruEndPoint = $"{Forum_PertanyaanEndPoint}terbaru/";

        public static string Forum_Pertanyaan_LikeEndPoint = $"{Forum_PertanyaanEndPoint}like/";
        public static string Forum_Pertanyaan_UnLikeEndPoint = $"{Forum_PertanyaanEndPoint}unlike/";

        public static string Forum_Pertanyaan_JawabanEndPoint = $"{BaseUrlNew}api/v1/Forumpertanyaanjawaban/";
        public static string Forum_Pertanyaan_Jawaban_PertanyaanEndPoint = $"{Forum_Pertanyaan_JawabanEndPoint}pertanyaan/";
        public static string Forum_Pertanyaan_Jawaban_TerbaruEndPoint = $"{Forum_Pertanyaan_JawabanEndPoint}terbaru/";

        public static string Forum_Pertanyaan_Jawaban_LikeEndPoint = $"{Forum_Pertanyaan_JawabanEndPoint}like/";
        public static string Forum_Pertanyaan_Jawaban_UnLikeEndPoint = $"{Forum_Pertanyaan_JawabanEndPoint}unlike/";

        public static string Media_KategoriEndPoint = $"{BaseUrlNew}api/v1/MediaKategori/";
        public static string Media_KontenEndPoint = $"{BaseUrlNew}api/v1/MediaKonten/";

        public static string LoginEndPoint = $"{BaseUrlNew}api/v1/users/login/";

        /// <summary>
        /// Unlike the BaseUrlNew group, these routes put a slash after BaseUrl. Several of them,
        /// like this one, end without a slash, so anything appended to them needs its own
        /// separator.
        /// </summary>
        public static string RegisterEndPoint = $"{BaseUrl}/api/Users/register";

        public static string ConfirmEmailEndPoint = $"{BaseUrl}/api/Users/ConfirmEmail/";

        public static string CekStatusConfirmEmailEndPoint = $"{BaseUrl}/api/Users/CheckStatusConfirmEmail/";

        public static string PengajuanResetPasswordEndPoint = $"{BaseUrl}/api/Users/ResetPassToken/";

        public static string ResetPasswordEndPoint = $"{BaseUrl}/api/Users/ResetPassUser";

        public static string FalsePertamaKaliEndPoint = $"{BaseUrl}/api/Users/FalsePertamaKali";

        public static string PPUploadEndPoint = $"{BaseUrl}/api/Users/UploadPP/";

        public static string KTPUploadEndPoint = $"{BaseUrl}/api/Users/UploadKTP/";

        public static string tarikStatusIDCardEndPoint = $"{BaseUrl}/api/Users/StatusIdCard/";

        public static string DataKehamilanBaruEndPoint = $"{BaseUrlNew}api/v1/DataKehamilan/";

        public static string DataKehamilanEndPoint = $"{BaseUrl}/api/DataKehamilan/";
        /// <summary>
        /// Built on DataKehamilanEndPoint, which ends in a slash, so the result is BaseUrl +
        /// "/api/DataKehamilan/IsDataKehamilanAktifExist" with no trailing slash.
        /// </summary>
        public static string DataKehamilanIsAktifExistEndPoint = $"{DataKehamilanEndPoint}IsDataKehamilanAktifExist";
        public static string DataKehamilanIsAktifEndPoint = $"{DataKehamilanEndPoint}active";

        public static string DataKehamilanResultEndPoint = $"{BaseUrl}/api/DataKehamilanResult/";

        public static string USG_Kehamilan_ActiveEndPoint = $"{BaseUrlNew}api/v1/Index_USG_DataKehamilan_Active/";

        public static string CarouselKehamilanEndPoint = $"{BaseUrl}/api/CarouselKehamilan/";

        public static string TatapMukaEndPoint = $"{BaseUrl}/api/TatapMuka/";
        public static string TatapMukaCariNakesTerdekatEndPoint = $"{TatapMukaEndPoint}nakesTerdekat/";
        public static string TatapMukaCariFaskesTerdekatEndPoint = $"{TatapMukaEndPoint}faskesTerdekat/";
        public static string TatapMukaCariIndexNakesEndPoint = $"{TatapMukaEndPoint}IndexNakes/";
        public static string TatapMukaCariIndexFaskesEndPoint = $"{TatapMukaEndPoint}IndexFaskes/";
        public static string TatapMukaDetailNakesEndPoint = $"{TatapMukaEndPoint}DetailNakes/";

        public static string ResendOTPConfirmationEmailEndPoint =
            $"{BaseUrl}/api/Users/ResendTokenConfirmEmail/";

        public static string CheckExpiredTokenConfirmEmailEndPoint =
            $"{BaseUrl}/api/Users/CheckExpiredTokenConfirmEmail/";

        public static string LoginTapiBelumConfirmEmailContent =
            "Anda Belum Mengkonfirmasi Email. Cek Email Untuk Mendapatkan kode token anda";

        public static string registrasi = "registrasi";

        public static string ArtikelEndPoint = $"{BaseUrl}/api/Artikel/";
        public static string ArtikelPasienEndPoint = $"{BaseUrl}/api/Artikel/ArtikelPasien/";

        public static string ArtikelPasienTigaTerbaruEndPoint = $"{BaseUrl}/api/Artikel/TigaArtikelPasien/";

        public static string ArtikelPasienByIdEndPoint = $"{BaseUrl}/api/Artikel/pasien/";

        public static string ArtikelNakesByIndexEndPoint = $"{BaseUrl}/api/Artikel/ArtikelPasienByIndex/";

        public static string ArtikelTemaPasienByIndexEndPoint = $"{BaseUrl}/api/Artikel/TemaArtikelPasienByIndex/";

        public static string ArtikelTagPasienByIndexEndPoint = $"{BaseUrl}/api/Artikel/TagArtikelPasienByIndex/";

        public static string ArtikelPasienTerkaitEndPoint = $"{BaseUrl}/api/Artikel/artikelTerkaitPasien/";

        public static string ArtikelCounterEndPoint = $"{BaseUrl}/api/ArtikelCounter/";

        public static string Artikel_KategoriEndPoint = $"{BaseUrlNew}api/v1/ArtikelKategori/";

        public static string CariDokterByNameEndPoint = $"{BaseUrl}/api/Dokter/CariByNama/";

        public static string CariDokterSugestiPadaIndexEndPoint = $"{BaseUrl}/api/Dokter/SugestiPadaIndex";

        public static string CariDokterByAlamatWebEndPoint = $"{BaseUrl}/api/Dokter/CariByAlamatWeb/";

        /// <summary>
        /// The only endpoint built from BaseNakesUrl. It follows the BaseUrl convention of a
        /// leading "/api", so nakesUrl is expected without a trailing slash.
        /// </summary>
        public static string InformasiDinamisEndPoint = $"{BaseNakesUrl}/api/Informasi/";

        public static string KelasBumilEndPoint = $"{BaseUrl}/api/KelasBumil/";
        public static string KelasBumilHistoryEndPoint = $"{KelasBumilEndPoint}HistoryKelas/";       
        /// <summary>
        /// A fixed storage address that does not depend on the configured base addresses.
        /// </summary>
        public static string KelasBumilUrl = "https://patientstore.example/aset/KelasBumil/";

        public static string KelasBumilPendaftaranEndPoint = $"{BaseUrl}/api/KelasBumilPendaftaran/";
        public static string KelasBumilPendaftaranUlangEndPoint = $"{KelasBumilPendaftaranEndPoint}CreateUlang/";
        public static string TarikStatusPendaftaranClassIdEndPoint = $"{KelasBumilPendaftaranEndPoint}StatusPendaftaran/";
        public static string KelasBumilPendaftaranByUserIdAndClassIdEndPoint = $"{KelasBumilPendaftaranEndPoint}byUserIdDanKelasBumilId/";
        public static string TarikKodeUnikBelumTerpakaiClassIdEndPoint = $"{KelasBumilPendaftaranEndPoint}KodeUnikBelumTerpasang/";
        public static string KelasBumilPendaftaranKonfirmasiPembayaranEndPoint = $"{KelasBumilPendaftaranEndPoint}KonfirmasiPembayaran/";


        public static string DiaryHamilkuEndPoint = $"{BaseUrl}/api/DiaryHamilku/";
        public static string DiaryHamilkuGetIndexEndPoint = $"{DiaryHamilkuEndPoint}IndexDiaryHamilku/";


        public static string DiaryHamilkuTransferDariNakesEndPoint = $"{DiaryHamilkuEndPoint}TransferDiaryHamilkuNakesKePasien/";
        public static string DiaryHamilkuCekIjinScannerTransferDataNakesEndPoint = $"{DiaryHamilkuEndPoint}CekIjinScannerTransferDataNakes/";

        public static string DiaryHamilkuGetSkriningEndPoint = $"{DiaryHamilkuEndPoint}GetDiarySkrining/";
        public static string DiaryHamilkuGetSkoringEndPoint = $"{DiaryHamilkuEndPoint}GetDiarySkoring/";
        public static string DiaryHamilkuGetDataKehamilanEndPoint = $"{DiaryHamilkuEndPoint}GetDiaryDataKehamilan/";
        public static string DiaryHamilkuGetDataANCEndPoint = $"{DiaryHamilkuEndPoint}GetDiaryANC/";

        public static string FaskesEndPoint = $"{BaseUrl}/api/Faskes/";
        public static string FaskesFotoEndPoint = $"{FaskesEndPoint}FaskesFoto/";
        public static string NakesPadaFaskesEndPoint = $"{FaskesEndPoint}NakesPadaFaskes/";
        public static string FaskesJadwalOfflineEndPoint = $"{FaskesEndPoint}JadwalPraktekOffline/";

        public static string OrderEndPoint = $"{BaseUrl}/api/OrderKonsultasiOffline/";
        /// <summary>
        /// Written out from BaseUrl rather than from OrderEndPoint, but it resolves to
        /// OrderEndPoint + "chargeEMoney/".
        /// </summary>
        public static string OrderEMoneyEndPoint = $"{BaseUrl}/api/OrderKonsultasiOffline/chargeEMoney/";
        public static string OrderCancelEndPoint = $"{OrderEndPoint}cancel/";
        public static string OrderIndexEndPoint = $"{OrderEndPoint}Pesanan/";
        public static string OrderPendingEndPoint = $"{OrderEndPoint}Pending/";

        /// <summary>
        /// An absolute address that ignores ApplicationServicesSettings.API, so changing the
        /// configured bases does not move this route.
        /// </summary>
        public static string VoucherEndPoint = "https://adminapi.example/api/Voucher/voucherAktif/";

        public static string ThreeD_PrintingEndPoint = $"{BaseUrlNew}api/v1/ThreeD_Printing/";
        public static string ThreeD_Printing_AddOnEndPoint = $"{BaseUrlNew}api/v1/ThreeDPrintingAddOn/";

        public static string ReminderEndPoint = $"{BaseUrl}/api/Reminder/";
        /// <summary>
        /// "index" and "read" are appended without trailing slashes, giving BaseUrl +
        /// "/api/Reminder/index" and BaseUrl + "/api/Reminder/read".
        /// </summary>
        public static string ReminderIndexEndPoint = $"{ReminderEndPoint}index";
        public static string ReminderIsReadEndPoint = $"{ReminderEndPoint}read";

        public static string KSPRMandiriEndPoint = $"{BaseUrl}/api/KSPRMandiri/";
        public static string KSPRMandiriLatestThreeEndPoint = $"{KSPRMandiriEndPoint}LatestThree/";

        /// <summary>
        /// Mutable static strings, unlike the consts above, so they can be reassigned at run time.
        /// Each value in this group is distinct from the others.
        /// </summary>
        public static string LocalSto_StatusKehamilanAktifStorage = "AKAktif";
        public static string LocalSto_listPopUpStorage = "listPopup";

        public static string LocalSto_Media_Terbaru = "ME_Newest";
        public static string LocalSto_Media_Tiga_Terbaru = "ME_3_Newest";

        public static string LocalSto_ThreeDPrinting_USG = "3DP_USG";
        public static string LocalSto_ThreeDPrinting__USG_AddOn = "3DP__AddOn";

        public static string LocalSto_USG_Active = "USG_Active";

        public static string LocalSto_Media_Kategori = "MEKA";
        public static string LocalSto_Artikel_Kategori = "ARTI_KA";
        public static string LocalSto_Media_Konten_Youtube = "MEKO_Y";
        public static string LocalSto_Media_Konten_TikTok = "MEKO_T";

        public static string LocalSto_PPStorage = "PP";
        public static string LocalSto_VerifikasiIDCardStorage = "VID";
    }

}
