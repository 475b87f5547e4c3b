// Stand-in for FMOD's low-level C# API (namespace FMOD): the handle classes (System, Sound, Channel,
// ChannelGroup, DSP, DSPConnection, Geometry, Reverb3D, SoundGroup) with the members src's tolua wraps call.
// A plain stand-in: no audio. Every call does nothing and returns RESULT.OK; out values are their defaults,
// except out handles, which are new handle objects so that Lua gets an object back.
using System;
using System.Text;
using System.Threading;

namespace FMOD
{
    /// <summary>A handle to a native FMOD object. Handles are equal when their raw values are equal.</summary>
    public class HandleBase
    {
        /// <summary>
        /// Counter behind NextRaw. The real wrapper gets its raw values as pointers from the native
        /// library, but this stub makes its own. The counter starts at 0 and is incremented before
        /// use, so the first handle handed out gets raw value 1. Every such handle has a non-zero
        /// value, so isValid is true for it.
        /// </summary>
        static long lastRaw;

        protected IntPtr rawPtr;

        public HandleBase(IntPtr newPtr)
        {
            rawPtr = newPtr;
        }

        /// <summary>A new non-zero raw value for a handle the stand-in hands out (there is no native object).</summary>
        internal static IntPtr NextRaw() { return new IntPtr(Interlocked.Increment(ref lastRaw)); }

        public bool isValid() { return rawPtr != IntPtr.Zero; }
        public IntPtr getRaw() { return rawPtr; }
        public override bool Equals(object obj) { return Equals(obj as HandleBase); }
        public bool Equals(HandleBase p) { return (object)p != null && rawPtr == p.rawPtr; }
        public override int GetHashCode() { return rawPtr.GetHashCode(); }

        public static bool operator ==(HandleBase a, HandleBase b)
        {
            if ((object)a == null || (object)b == null) return (object)a == (object)b;
            return a.rawPtr == b.rawPtr;
        }

        public static bool operator !=(HandleBase a, HandleBase b) { return !(a == b); }
    }

    /// <summary>
    /// Nothing here reaches a native library and nothing is stored. A get after a set gives 0,
    /// false, IntPtr.Zero or default. FMOD would report the value that was set, or its own default.
    /// Every call returns RESULT.OK, where FMOD returns error codes such as ERR_INVALID_HANDLE or
    /// ERR_INVALID_PARAM.
    /// </summary>
    public class System : HandleBase
    {
        public System(IntPtr raw) : base(raw) { }

        public RESULT release() { return RESULT.OK; }
        public RESULT setOutput(OUTPUTTYPE output) { return RESULT.OK; }
        public RESULT getOutput(out OUTPUTTYPE output) { output = default; return RESULT.OK; }
        public RESULT getNumDrivers(out int numdrivers) { numdrivers = 0; return RESULT.OK; }
        public RESULT getDriverInfo(int id, StringBuilder name, int namelen, out Guid guid, out int systemrate, out SPEAKERMODE speakermode, out int speakermodechannels) { guid = default; systemrate = 0; speakermode = default; speakermodechannels = 0; return RESULT.OK; }
        public RESULT setDriver(int driver) { return RESULT.OK; }
        public RESULT getDriver(out int driver) { driver = 0; return RESULT.OK; }
        public RESULT setSoftwareChannels(int numsoftwarechannels) { return RESULT.OK; }
        public RESULT getSoftwareChannels(out int numsoftwarechannels) { numsoftwarechannels = 0; return RESULT.OK; }
        public RESULT setSoftwareFormat(int samplerate, SPEAKERMODE speakermode, int numrawspeakers) { return RESULT.OK; }
        public RESULT getSoftwareFormat(out int samplerate, out SPEAKERMODE speakermode, out int numrawspeakers) { samplerate = 0; speakermode = default; numrawspeakers = 0; return RESULT.OK; }
        public RESULT setDSPBufferSize(uint bufferlength, int numbuffers) { return RESULT.OK; }
        public RESULT getDSPBufferSize(out uint bufferlength, out int numbuffers) { bufferlength = 0; numbuffers = 0; return RESULT.OK; }
        public RESULT setFileSystem(FILE_OPENCALLBACK useropen, FILE_CLOSECALLBACK userclose, FILE_READCALLBACK userread, FILE_SEEKCALLBACK userseek, FILE_ASYNCREADCALLBACK userasyncread, FILE_ASYNCCANCELCALLBACK userasynccancel, int blockalign) { return RESULT.OK; }
        public RESULT attachFileSystem(FILE_OPENCALLBACK useropen, FILE_CLOSECALLBACK userclose, FILE_READCALLBACK userread, FILE_SEEKCALLBACK userseek) { return RESULT.OK; }
        public RESULT setAdvancedSettings(ref ADVANCEDSETTINGS settings) { return RESULT.OK; }
        /// <summary>
        /// The ref settings are left exactly as the caller passed them. FMOD would fill in the
        /// current advanced settings.
        /// </summary>
        public RESULT getAdvancedSettings(ref ADVANCEDSETTINGS settings) { return RESULT.OK; }
        public RESULT setCallback(SYSTEM_CALLBACK callback, SYSTEM_CALLBACK_TYPE callbackmask) { return RESULT.OK; }
        public RESULT setPluginPath(string path) { return RESULT.OK; }
        public RESULT loadPlugin(string filename, out uint handle) { return loadPlugin(filename, out handle, 0); }
        public RESULT loadPlugin(string filename, out uint handle, uint priority) { handle = 0; return RESULT.OK; }
        public RESULT unloadPlugin(uint handle) { return RESULT.OK; }
        public RESULT getNumPlugins(PLUGINTYPE plugintype, out int numplugins) { numplugins = 0; return RESULT.OK; }
        public RESULT getPluginHandle(PLUGINTYPE plugintype, int index, out uint handle) { handle = 0; return RESULT.OK; }
        public RESULT getPluginInfo(uint handle, out PLUGINTYPE plugintype, StringBuilder name, int namelen, out uint version) { plugintype = default; version = 0; return RESULT.OK; }
        public RESULT setOutputByPlugin(uint handle) { return RESULT.OK; }
        public RESULT getOutputByPlugin(out uint handle) { handle = 0; return RESULT.OK; }
        public RESULT createDSPByPlugin(uint handle, out DSP dsp) { dsp = new DSP(NextRaw()); return RESULT.OK; }
        public RESULT getDSPInfoByPlugin(uint handle, out IntPtr description) { description = IntPtr.Zero; return RESULT.OK; }
        public RESULT registerDSP(ref DSP_DESCRIPTION description, out uint handle) { handle = 0; return RESULT.OK; }
        /// <summary>
        /// Does nothing. FMOD rejects most calls made before init with ERR_UNINITIALIZED. Here
        /// every call returns OK whether or not init ran, so a missing init goes unnoticed.
        /// </summary>
        public RESULT init(int maxchannels, INITFLAGS flags, IntPtr extradriverdata) { return RESULT.OK; }
        public RESULT close() { return RESULT.OK; }
        public RESULT update() { return RESULT.OK; }
        public RESULT setSpeakerPosition(SPEAKER speaker, float x, float y, bool active) { return RESULT.OK; }
        public RESULT getSpeakerPosition(SPEAKER speaker, out float x, out float y, out bool active) { x = 0; y = 0; active = false; return RESULT.OK; }
        public RESULT setStreamBufferSize(uint filebuffersize, TIMEUNIT filebuffersizetype) { return RESULT.OK; }
        public RESULT getStreamBufferSize(out uint filebuffersize, out TIMEUNIT filebuffersizetype) { filebuffersize = 0; filebuffersizetype = default; return RESULT.OK; }
        public RESULT set3DSettings(float dopplerscale, float distancefactor, float rolloffscale) { return RESULT.OK; }
        public RESULT get3DSettings(out float dopplerscale, out float distancefactor, out float rolloffscale) { dopplerscale = 0; distancefactor = 0; rolloffscale = 0; return RESULT.OK; }
        public RESULT set3DNumListeners(int numlisteners) { return RESULT.OK; }
        public RESULT get3DNumListeners(out int numlisteners) { numlisteners = 0; return RESULT.OK; }
        public RESULT set3DListenerAttributes(int listener, ref VECTOR pos, ref VECTOR vel, ref VECTOR forward, ref VECTOR up) { return RESULT.OK; }
        public RESULT get3DListenerAttributes(int listener, out VECTOR pos, out VECTOR vel, out VECTOR forward, out VECTOR up) { pos = default; vel = default; forward = default; up = default; return RESULT.OK; }
        public RESULT set3DRolloffCallback(CB_3D_ROLLOFFCALLBACK callback) { return RESULT.OK; }
        public RESULT mixerSuspend() { return RESULT.OK; }
        public RESULT mixerResume() { return RESULT.OK; }
        /// <summary>
        /// The matrix array is left untouched. FMOD would write the default mix levels for the two
        /// speaker modes into it.
        /// </summary>
        public RESULT getDefaultMixMatrix(SPEAKERMODE sourcespeakermode, SPEAKERMODE targetspeakermode, float[] matrix, int matrixhop) { return RESULT.OK; }
        /// <summary>
        /// Always gives 0. FMOD gives the channel count of the mode, for example 2 for STEREO.
        /// </summary>
        public RESULT getSpeakerModeChannels(SPEAKERMODE mode, out int channels) { channels = 0; return RESULT.OK; }
        public RESULT getVersion(out uint version) { version = VERSION.number; return RESULT.OK; }
        public RESULT getOutputHandle(out IntPtr handle) { handle = IntPtr.Zero; return RESULT.OK; }
        public RESULT getChannelsPlaying(out int channels) { channels = 0; return RESULT.OK; }
        public RESULT getCPUUsage(out float dsp, out float stream, out float geometry, out float update, out float total) { dsp = 0; stream = 0; geometry = 0; update = 0; total = 0; return RESULT.OK; }
        public RESULT getSoundRAM(out int currentalloced, out int maxalloced, out int total) { currentalloced = 0; maxalloced = 0; total = 0; return RESULT.OK; }
        /// <summary>
        /// Every name or byte array gives a new Sound with a fresh raw value and RESULT.OK. FMOD
        /// would fail with ERR_FILE_NOTFOUND for a file that does not exist.
        /// </summary>
        public RESULT createSound(string name, MODE mode, ref CREATESOUNDEXINFO exinfo, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT createSound(byte[] data, MODE mode, ref CREATESOUNDEXINFO exinfo, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT createSound(string name, MODE mode, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT createStream(string name, MODE mode, ref CREATESOUNDEXINFO exinfo, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT createStream(byte[] data, MODE mode, ref CREATESOUNDEXINFO exinfo, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT createStream(string name, MODE mode, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT createDSP(ref DSP_DESCRIPTION description, out DSP dsp) { dsp = new DSP(NextRaw()); return RESULT.OK; }
        public RESULT createDSPByType(DSP_TYPE type, out DSP dsp) { dsp = new DSP(NextRaw()); return RESULT.OK; }
        public RESULT createChannelGroup(string name, out ChannelGroup channelgroup) { channelgroup = new ChannelGroup(NextRaw()); return RESULT.OK; }
        public RESULT createSoundGroup(string name, out SoundGroup soundgroup) { soundgroup = new SoundGroup(NextRaw()); return RESULT.OK; }
        public RESULT createReverb3D(out Reverb3D reverb) { reverb = new Reverb3D(NextRaw()); return RESULT.OK; }
        /// <summary>
        /// The returned Channel is a fresh handle that is tied to no sound. Its isPlaying and
        /// getPaused both give false, whatever was passed for paused.
        /// </summary>
        public RESULT playSound(Sound sound, ChannelGroup channelGroup, bool paused, out Channel channel) { channel = new Channel(NextRaw()); return RESULT.OK; }
        public RESULT playDSP(DSP dsp, ChannelGroup channelGroup, bool paused, out Channel channel) { channel = new Channel(NextRaw()); return RESULT.OK; }
        public RESULT getChannel(int channelid, out Channel channel) { channel = new Channel(NextRaw()); return RESULT.OK; }
        /// <summary>
        /// Each call gives a handle with a new raw value, so two calls give handles that compare
        /// unequal. FMOD returns the same master group every time, so its handles compare equal.
        /// </summary>
        public RESULT getMasterChannelGroup(out ChannelGroup channelgroup) { channelgroup = new ChannelGroup(NextRaw()); return RESULT.OK; }
        /// <summary>
        /// Like getMasterChannelGroup, each call gives a distinct handle here. FMOD gives the same
        /// master sound group every time.
        /// </summary>
        public RESULT getMasterSoundGroup(out SoundGroup soundgroup) { soundgroup = new SoundGroup(NextRaw()); return RESULT.OK; }
        public RESULT attachChannelGroupToPort(uint portType, ulong portIndex, ChannelGroup channelgroup, bool passThru) { return RESULT.OK; }
        public RESULT detachChannelGroupFromPort(ChannelGroup channelgroup) { return RESULT.OK; }
        public RESULT setReverbProperties(int instance, ref REVERB_PROPERTIES prop) { return RESULT.OK; }
        public RESULT getReverbProperties(int instance, out REVERB_PROPERTIES prop) { prop = default; return RESULT.OK; }
        public RESULT lockDSP() { return RESULT.OK; }
        public RESULT unlockDSP() { return RESULT.OK; }
        public RESULT getRecordNumDrivers(out int numdrivers, out int numconnected) { numdrivers = 0; numconnected = 0; return RESULT.OK; }
        public RESULT getRecordDriverInfo(int id, StringBuilder name, int namelen, out Guid guid, out int systemrate, out SPEAKERMODE speakermode, out int speakermodechannels, out DRIVER_STATE state) { guid = default; systemrate = 0; speakermode = default; speakermodechannels = 0; state = default; return RESULT.OK; }
        public RESULT getRecordPosition(int id, out uint position) { position = 0; return RESULT.OK; }
        public RESULT recordStart(int id, Sound sound, bool loop) { return RESULT.OK; }
        public RESULT recordStop(int id) { return RESULT.OK; }
        public RESULT isRecording(int id, out bool recording) { recording = false; return RESULT.OK; }
        public RESULT createGeometry(int maxpolygons, int maxvertices, out Geometry geometry) { geometry = new Geometry(NextRaw()); return RESULT.OK; }
        public RESULT setGeometrySettings(float maxworldsize) { return RESULT.OK; }
        public RESULT getGeometrySettings(out float maxworldsize) { maxworldsize = 0; return RESULT.OK; }
        public RESULT loadGeometry(IntPtr data, int datasize, out Geometry geometry) { geometry = new Geometry(NextRaw()); return RESULT.OK; }
        public RESULT getGeometryOcclusion(ref VECTOR listener, ref VECTOR source, out float direct, out float reverb) { direct = 0; reverb = 0; return RESULT.OK; }
        public RESULT setNetworkProxy(string proxy) { return RESULT.OK; }
        public RESULT getNetworkProxy(StringBuilder proxy, int proxylen) { return RESULT.OK; }
        public RESULT setNetworkTimeout(int timeout) { return RESULT.OK; }
        public RESULT getNetworkTimeout(out int timeout) { timeout = 0; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class Sound : HandleBase
    {
        public Sound(IntPtr raw) : base(raw) { }

        public RESULT release() { return RESULT.OK; }
        /// <summary>
        /// Gives a new System with its own raw value. That handle never equals the System that
        /// created the sound, unlike FMOD, which returns the owning system.
        /// </summary>
        public RESULT getSystemObject(out System system) { system = new System(NextRaw()); return RESULT.OK; }
        public RESULT setDefaults(float frequency, int priority) { return RESULT.OK; }
        public RESULT getDefaults(out float frequency, out int priority) { frequency = 0; priority = 0; return RESULT.OK; }
        public RESULT set3DMinMaxDistance(float min, float max) { return RESULT.OK; }
        public RESULT get3DMinMaxDistance(out float min, out float max) { min = 0; max = 0; return RESULT.OK; }
        public RESULT set3DConeSettings(float insideconeangle, float outsideconeangle, float outsidevolume) { return RESULT.OK; }
        public RESULT get3DConeSettings(out float insideconeangle, out float outsideconeangle, out float outsidevolume) { insideconeangle = 0; outsideconeangle = 0; outsidevolume = 0; return RESULT.OK; }
        public RESULT set3DCustomRolloff(ref VECTOR points, int numpoints) { return RESULT.OK; }
        public RESULT get3DCustomRolloff(out IntPtr points, out int numpoints) { points = IntPtr.Zero; numpoints = 0; return RESULT.OK; }
        public RESULT getSubSound(int index, out Sound subsound) { subsound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT getSubSoundParent(out Sound parentsound) { parentsound = new Sound(NextRaw()); return RESULT.OK; }
        /// <summary>
        /// The StringBuilder is left as passed. FMOD would write the sound's name into it.
        /// </summary>
        public RESULT getName(StringBuilder name, int namelen) { return RESULT.OK; }
        /// <summary>
        /// Length is always 0. FMOD reports the sound's real length in the requested unit.
        /// </summary>
        public RESULT getLength(out uint length, TIMEUNIT lengthtype) { length = 0; return RESULT.OK; }
        public RESULT getFormat(out SOUND_TYPE type, out SOUND_FORMAT format, out int channels, out int bits) { type = default; format = default; channels = 0; bits = 0; return RESULT.OK; }
        public RESULT getNumSubSounds(out int numsubsounds) { numsubsounds = 0; return RESULT.OK; }
        public RESULT getNumTags(out int numtags, out int numtagsupdated) { numtags = 0; numtagsupdated = 0; return RESULT.OK; }
        public RESULT getTag(string name, int index, out TAG tag) { tag = default; return RESULT.OK; }
        /// <summary>
        /// Always reports READY with nothing buffered. FMOD reports states such as LOADING while a
        /// non-blocking open is still running.
        /// </summary>
        public RESULT getOpenState(out OPENSTATE openstate, out uint percentbuffered, out bool starving, out bool diskbusy) { openstate = OPENSTATE.READY; percentbuffered = 0; starving = false; diskbusy = false; return RESULT.OK; }
        /// <summary>
        /// Each call reads 0 bytes and returns OK. FMOD returns ERR_FILE_EOF once the data is used
        /// up, so a loop that waits for that result never sees it here.
        /// </summary>
        public RESULT readData(IntPtr buffer, uint lenbytes, out uint read) { read = 0; return RESULT.OK; }
        public RESULT seekData(uint pcm) { return RESULT.OK; }
        public RESULT setSoundGroup(SoundGroup soundgroup) { return RESULT.OK; }
        public RESULT getSoundGroup(out SoundGroup soundgroup) { soundgroup = new SoundGroup(NextRaw()); return RESULT.OK; }
        public RESULT getNumSyncPoints(out int numsyncpoints) { numsyncpoints = 0; return RESULT.OK; }
        public RESULT getSyncPoint(int index, out IntPtr point) { point = IntPtr.Zero; return RESULT.OK; }
        public RESULT getSyncPointInfo(IntPtr point, StringBuilder name, int namelen, out uint offset, TIMEUNIT offsettype) { offset = 0; return RESULT.OK; }
        public RESULT addSyncPoint(uint offset, TIMEUNIT offsettype, string name, out IntPtr point) { point = IntPtr.Zero; return RESULT.OK; }
        public RESULT deleteSyncPoint(IntPtr point) { return RESULT.OK; }
        public RESULT setMode(MODE mode) { return RESULT.OK; }
        public RESULT getMode(out MODE mode) { mode = default; return RESULT.OK; }
        public RESULT setLoopCount(int loopcount) { return RESULT.OK; }
        public RESULT getLoopCount(out int loopcount) { loopcount = 0; return RESULT.OK; }
        public RESULT setLoopPoints(uint loopstart, TIMEUNIT loopstarttype, uint loopend, TIMEUNIT loopendtype) { return RESULT.OK; }
        public RESULT getLoopPoints(out uint loopstart, TIMEUNIT loopstarttype, out uint loopend, TIMEUNIT loopendtype) { loopstart = 0; loopend = 0; return RESULT.OK; }
        public RESULT getMusicNumChannels(out int numchannels) { numchannels = 0; return RESULT.OK; }
        public RESULT setMusicChannelVolume(int channel, float volume) { return RESULT.OK; }
        public RESULT getMusicChannelVolume(int channel, out float volume) { volume = 0; return RESULT.OK; }
        public RESULT setMusicSpeed(float speed) { return RESULT.OK; }
        public RESULT getMusicSpeed(out float speed) { speed = 0; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    /// <summary>What channels and channel groups share.</summary>
    public class ChannelControl : HandleBase
    {
        protected ChannelControl(IntPtr raw) : base(raw) { }

        /// <summary>
        /// Gives a new System on every call. It is never equal to the System that played the
        /// channel or made the group.
        /// </summary>
        public RESULT getSystemObject(out System system) { system = new System(NextRaw()); return RESULT.OK; }
        public RESULT stop() { return RESULT.OK; }
        public RESULT setPaused(bool paused) { return RESULT.OK; }
        /// <summary>
        /// Always false, even for a channel started paused. FMOD reports the actual paused state.
        /// </summary>
        public RESULT getPaused(out bool paused) { paused = false; return RESULT.OK; }
        public RESULT setVolume(float volume) { return RESULT.OK; }
        /// <summary>
        /// Always 0. FMOD's default channel volume is 1.0, and it would also reflect any setVolume.
        /// </summary>
        public RESULT getVolume(out float volume) { volume = 0; return RESULT.OK; }
        public RESULT setVolumeRamp(bool ramp) { return RESULT.OK; }
        public RESULT getVolumeRamp(out bool ramp) { ramp = false; return RESULT.OK; }
        public RESULT getAudibility(out float audibility) { audibility = 0; return RESULT.OK; }
        public RESULT setPitch(float pitch) { return RESULT.OK; }
        /// <summary>
        /// Always 0. FMOD's default pitch is 1.0.
        /// </summary>
        public RESULT getPitch(out float pitch) { pitch = 0; return RESULT.OK; }
        public RESULT setMute(bool mute) { return RESULT.OK; }
        public RESULT getMute(out bool mute) { mute = false; return RESULT.OK; }
        public RESULT setReverbProperties(int instance, float wet) { return RESULT.OK; }
        public RESULT getReverbProperties(int instance, out float wet) { wet = 0; return RESULT.OK; }
        public RESULT setLowPassGain(float gain) { return RESULT.OK; }
        public RESULT getLowPassGain(out float gain) { gain = 0; return RESULT.OK; }
        public RESULT setMode(MODE mode) { return RESULT.OK; }
        public RESULT getMode(out MODE mode) { mode = default; return RESULT.OK; }
        public RESULT setCallback(CHANNEL_CALLBACK callback) { return RESULT.OK; }
        /// <summary>
        /// Always false. With FMOD a channel that was just started and not paused reports true.
        /// </summary>
        public RESULT isPlaying(out bool isplaying) { isplaying = false; return RESULT.OK; }
        public RESULT setPan(float pan) { return RESULT.OK; }
        public RESULT setMixLevelsOutput(float frontleft, float frontright, float center, float lfe, float surroundleft, float surroundright, float backleft, float backright) { return RESULT.OK; }
        public RESULT setMixLevelsInput(float[] levels, int numlevels) { return RESULT.OK; }
        public RESULT setMixMatrix(float[] matrix, int outchannels, int inchannels, int inchannel_hop) { return RESULT.OK; }
        public RESULT getMixMatrix(float[] matrix, out int outchannels, out int inchannels, int inchannel_hop) { outchannels = 0; inchannels = 0; return RESULT.OK; }
        public RESULT getDSPClock(out ulong dspclock, out ulong parentclock) { dspclock = 0; parentclock = 0; return RESULT.OK; }
        public RESULT setDelay(ulong dspclock_start, ulong dspclock_end, bool stopchannels) { return RESULT.OK; }
        public RESULT getDelay(out ulong dspclock_start, out ulong dspclock_end, out bool stopchannels) { dspclock_start = 0; dspclock_end = 0; stopchannels = false; return RESULT.OK; }
        public RESULT addFadePoint(ulong dspclock, float volume) { return RESULT.OK; }
        public RESULT setFadePointRamp(ulong dspclock, float volume) { return RESULT.OK; }
        public RESULT removeFadePoints(ulong dspclock_start, ulong dspclock_end) { return RESULT.OK; }
        /// <summary>
        /// Only numpoints is reset to 0. The two arrays are left untouched.
        /// </summary>
        public RESULT getFadePoints(ref uint numpoints, ulong[] point_dspclock, float[] point_volume) { numpoints = 0; return RESULT.OK; }
        /// <summary>
        /// Gives a new DSP for any index, even though getNumDSPs reports 0. FMOD rejects an index
        /// that is out of range.
        /// </summary>
        public RESULT getDSP(int index, out DSP dsp) { dsp = new DSP(NextRaw()); return RESULT.OK; }
        public RESULT addDSP(int index, DSP dsp) { return RESULT.OK; }
        public RESULT removeDSP(DSP dsp) { return RESULT.OK; }
        public RESULT getNumDSPs(out int numdsps) { numdsps = 0; return RESULT.OK; }
        public RESULT setDSPIndex(DSP dsp, int index) { return RESULT.OK; }
        public RESULT getDSPIndex(DSP dsp, out int index) { index = 0; return RESULT.OK; }
        public RESULT overridePanDSP(DSP pan) { return RESULT.OK; }
        public RESULT set3DAttributes(ref VECTOR pos, ref VECTOR vel, ref VECTOR alt_pan_pos) { return RESULT.OK; }
        public RESULT get3DAttributes(out VECTOR pos, out VECTOR vel, out VECTOR alt_pan_pos) { pos = default; vel = default; alt_pan_pos = default; return RESULT.OK; }
        public RESULT set3DMinMaxDistance(float mindistance, float maxdistance) { return RESULT.OK; }
        public RESULT get3DMinMaxDistance(out float mindistance, out float maxdistance) { mindistance = 0; maxdistance = 0; return RESULT.OK; }
        public RESULT set3DConeSettings(float insideconeangle, float outsideconeangle, float outsidevolume) { return RESULT.OK; }
        public RESULT get3DConeSettings(out float insideconeangle, out float outsideconeangle, out float outsidevolume) { insideconeangle = 0; outsideconeangle = 0; outsidevolume = 0; return RESULT.OK; }
        public RESULT set3DConeOrientation(ref VECTOR orientation) { return RESULT.OK; }
        public RESULT get3DConeOrientation(out VECTOR orientation) { orientation = default; return RESULT.OK; }
        public RESULT set3DCustomRolloff(ref VECTOR points, int numpoints) { return RESULT.OK; }
        public RESULT get3DCustomRolloff(out IntPtr points, out int numpoints) { points = IntPtr.Zero; numpoints = 0; return RESULT.OK; }
        public RESULT set3DOcclusion(float directocclusion, float reverbocclusion) { return RESULT.OK; }
        public RESULT get3DOcclusion(out float directocclusion, out float reverbocclusion) { directocclusion = 0; reverbocclusion = 0; return RESULT.OK; }
        public RESULT set3DSpread(float angle) { return RESULT.OK; }
        public RESULT get3DSpread(out float angle) { angle = 0; return RESULT.OK; }
        public RESULT set3DLevel(float level) { return RESULT.OK; }
        public RESULT get3DLevel(out float level) { level = 0; return RESULT.OK; }
        public RESULT set3DDopplerLevel(float level) { return RESULT.OK; }
        public RESULT get3DDopplerLevel(out float level) { level = 0; return RESULT.OK; }
        public RESULT set3DDistanceFilter(bool custom, float customLevel, float centerFreq) { return RESULT.OK; }
        public RESULT get3DDistanceFilter(out bool custom, out float customLevel, out float centerFreq) { custom = false; customLevel = 0; centerFreq = 0; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class Channel : ChannelControl
    {
        public Channel(IntPtr raw) : base(raw) { }

        public RESULT setFrequency(float frequency) { return RESULT.OK; }
        public RESULT getFrequency(out float frequency) { frequency = 0; return RESULT.OK; }
        public RESULT setPriority(int priority) { return RESULT.OK; }
        public RESULT getPriority(out int priority) { priority = 0; return RESULT.OK; }
        public RESULT setPosition(uint position, TIMEUNIT postype) { return RESULT.OK; }
        public RESULT getPosition(out uint position, TIMEUNIT postype) { position = 0; return RESULT.OK; }
        public RESULT setChannelGroup(ChannelGroup channelgroup) { return RESULT.OK; }
        /// <summary>
        /// Each call gives a new ChannelGroup. It never equals the group the channel was placed in
        /// with setChannelGroup, nor the master group.
        /// </summary>
        public RESULT getChannelGroup(out ChannelGroup channelgroup) { channelgroup = new ChannelGroup(NextRaw()); return RESULT.OK; }
        public RESULT setLoopCount(int loopcount) { return RESULT.OK; }
        public RESULT getLoopCount(out int loopcount) { loopcount = 0; return RESULT.OK; }
        public RESULT setLoopPoints(uint loopstart, TIMEUNIT loopstarttype, uint loopend, TIMEUNIT loopendtype) { return RESULT.OK; }
        public RESULT getLoopPoints(out uint loopstart, TIMEUNIT loopstarttype, out uint loopend, TIMEUNIT loopendtype) { loopstart = 0; loopend = 0; return RESULT.OK; }
        public RESULT isVirtual(out bool isvirtual) { isvirtual = false; return RESULT.OK; }
        /// <summary>
        /// Gives a new Sound with a fresh raw value. It never equals the Sound that was passed to
        /// playSound.
        /// </summary>
        public RESULT getCurrentSound(out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT getIndex(out int index) { index = 0; return RESULT.OK; }
    }

    public class ChannelGroup : ChannelControl
    {
        public ChannelGroup(IntPtr raw) : base(raw) { }

        public RESULT release() { return RESULT.OK; }
        public RESULT addGroup(ChannelGroup group) { return RESULT.OK; }
        public RESULT getNumGroups(out int numgroups) { numgroups = 0; return RESULT.OK; }
        /// <summary>
        /// Gives a new group for any index while getNumGroups reports 0. FMOD rejects an index that
        /// is out of range.
        /// </summary>
        public RESULT getGroup(int index, out ChannelGroup group) { group = new ChannelGroup(NextRaw()); return RESULT.OK; }
        public RESULT getParentGroup(out ChannelGroup group) { group = new ChannelGroup(NextRaw()); return RESULT.OK; }
        /// <summary>
        /// The StringBuilder is left as passed. FMOD would write the group's name into it.
        /// </summary>
        public RESULT getName(StringBuilder name, int namelen) { return RESULT.OK; }
        public RESULT getNumChannels(out int numchannels) { numchannels = 0; return RESULT.OK; }
        public RESULT getChannel(int index, out Channel channel) { channel = new Channel(NextRaw()); return RESULT.OK; }
    }

    public class SoundGroup : HandleBase
    {
        public SoundGroup(IntPtr raw) : base(raw) { }

        public RESULT release() { return RESULT.OK; }
        public RESULT getSystemObject(out System system) { system = new System(NextRaw()); return RESULT.OK; }
        public RESULT setMaxAudible(int maxaudible) { return RESULT.OK; }
        public RESULT getMaxAudible(out int maxaudible) { maxaudible = 0; return RESULT.OK; }
        public RESULT setMaxAudibleBehavior(SOUNDGROUP_BEHAVIOR behavior) { return RESULT.OK; }
        public RESULT getMaxAudibleBehavior(out SOUNDGROUP_BEHAVIOR behavior) { behavior = default; return RESULT.OK; }
        public RESULT setMuteFadeSpeed(float speed) { return RESULT.OK; }
        public RESULT getMuteFadeSpeed(out float speed) { speed = 0; return RESULT.OK; }
        public RESULT setVolume(float volume) { return RESULT.OK; }
        public RESULT getVolume(out float volume) { volume = 0; return RESULT.OK; }
        public RESULT stop() { return RESULT.OK; }
        public RESULT getName(StringBuilder name, int namelen) { return RESULT.OK; }
        public RESULT getNumSounds(out int numsounds) { numsounds = 0; return RESULT.OK; }
        public RESULT getSound(int index, out Sound sound) { sound = new Sound(NextRaw()); return RESULT.OK; }
        public RESULT getNumPlaying(out int numplaying) { numplaying = 0; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class DSP : HandleBase
    {
        public DSP(IntPtr raw) : base(raw) { }

        public static RESULT FMOD5_DSP_SetMeteringEnabled(IntPtr dsp, bool inputEnabled, bool outputEnabled) { return RESULT.OK; }
        public static RESULT FMOD5_DSP_GetMeteringEnabled(IntPtr dsp, out bool inputEnabled, out bool outputEnabled) { inputEnabled = false; outputEnabled = false; return RESULT.OK; }
        public static RESULT FMOD5_DSP_GetMeteringInfo(IntPtr dsp, DSP_METERING_INFO inputInfo, DSP_METERING_INFO outputInfo) { return RESULT.OK; }

        public RESULT release() { return RESULT.OK; }
        public RESULT getSystemObject(out System system) { system = new System(NextRaw()); return RESULT.OK; }
        public RESULT addInput(DSP target, out DSPConnection connection, DSPCONNECTION_TYPE type) { connection = new DSPConnection(NextRaw()); return RESULT.OK; }
        public RESULT disconnectFrom(DSP target, DSPConnection connection) { return RESULT.OK; }
        public RESULT disconnectAll(bool inputs, bool outputs) { return RESULT.OK; }
        public RESULT getNumInputs(out int numinputs) { numinputs = 0; return RESULT.OK; }
        public RESULT getNumOutputs(out int numoutputs) { numoutputs = 0; return RESULT.OK; }
        /// <summary>
        /// Both handles are new for any index, while getNumInputs reports 0. FMOD rejects an index
        /// past the input count.
        /// </summary>
        public RESULT getInput(int index, out DSP input, out DSPConnection inputconnection) { input = new DSP(NextRaw()); inputconnection = new DSPConnection(NextRaw()); return RESULT.OK; }
        public RESULT getOutput(int index, out DSP output, out DSPConnection outputconnection) { output = new DSP(NextRaw()); outputconnection = new DSPConnection(NextRaw()); return RESULT.OK; }
        public RESULT setActive(bool active) { return RESULT.OK; }
        public RESULT getActive(out bool active) { active = false; return RESULT.OK; }
        public RESULT setBypass(bool bypass) { return RESULT.OK; }
        public RESULT getBypass(out bool bypass) { bypass = false; return RESULT.OK; }
        public RESULT setWetDryMix(float prewet, float postwet) { return RESULT.OK; }
        public RESULT getWetDryMix(out float prewet, out float postwet) { prewet = 0; postwet = 0; return RESULT.OK; }
        public RESULT setChannelFormat(CHANNELMASK channelmask, int numchannels, SPEAKERMODE source_speakermode) { return RESULT.OK; }
        public RESULT getChannelFormat(out CHANNELMASK channelmask, out int numchannels, out SPEAKERMODE source_speakermode) { channelmask = default; numchannels = 0; source_speakermode = default; return RESULT.OK; }
        public RESULT getOutputChannelFormat(CHANNELMASK inmask, int inchannels, SPEAKERMODE inspeakermode, out CHANNELMASK outmask, out int outchannels, out SPEAKERMODE outspeakermode) { outmask = default; outchannels = 0; outspeakermode = default; return RESULT.OK; }
        public RESULT reset() { return RESULT.OK; }
        public RESULT setParameterFloat(int index, float value) { return RESULT.OK; }
        public RESULT setParameterInt(int index, int value) { return RESULT.OK; }
        public RESULT setParameterBool(int index, bool value) { return RESULT.OK; }
        public RESULT setParameterData(int index, byte[] data) { return RESULT.OK; }
        public RESULT getParameterFloat(int index, out float value) { value = 0; return RESULT.OK; }
        public RESULT getParameterInt(int index, out int value) { value = 0; return RESULT.OK; }
        public RESULT getParameterBool(int index, out bool value) { value = false; return RESULT.OK; }
        public RESULT getParameterData(int index, out IntPtr data, out uint length) { data = IntPtr.Zero; length = 0; return RESULT.OK; }
        public RESULT getNumParameters(out int numparams) { numparams = 0; return RESULT.OK; }
        public RESULT getParameterInfo(int index, out DSP_PARAMETER_DESC desc) { desc = default; return RESULT.OK; }
        public RESULT getDataParameterIndex(int datatype, out int index) { index = 0; return RESULT.OK; }
        public RESULT showConfigDialog(IntPtr hwnd, bool show) { return RESULT.OK; }
        public RESULT getInfo(StringBuilder name, out uint version, out int channels, out int configwidth, out int configheight) { version = 0; channels = 0; configwidth = 0; configheight = 0; return RESULT.OK; }
        public RESULT getType(out DSP_TYPE type) { type = default; return RESULT.OK; }
        public RESULT getIdle(out bool idle) { idle = false; return RESULT.OK; }
        public RESULT setMeteringEnabled(bool inputEnabled, bool outputEnabled) { return RESULT.OK; }
        public RESULT getMeteringEnabled(out bool inputEnabled, out bool outputEnabled) { inputEnabled = false; outputEnabled = false; return RESULT.OK; }
        public RESULT getMeteringInfo(DSP_METERING_INFO inputInfo, DSP_METERING_INFO outputInfo) { return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class DSPConnection : HandleBase
    {
        public DSPConnection(IntPtr raw) : base(raw) { }

        /// <summary>
        /// Gives a new DSP each call. It never equals the DSPs that addInput joined.
        /// </summary>
        public RESULT getInput(out DSP input) { input = new DSP(NextRaw()); return RESULT.OK; }
        public RESULT getOutput(out DSP output) { output = new DSP(NextRaw()); return RESULT.OK; }
        public RESULT setMix(float volume) { return RESULT.OK; }
        public RESULT getMix(out float volume) { volume = 0; return RESULT.OK; }
        public RESULT setMixMatrix(float[] matrix, int outchannels, int inchannels, int inchannel_hop) { return RESULT.OK; }
        public RESULT getMixMatrix(float[] matrix, out int outchannels, out int inchannels, int inchannel_hop) { outchannels = 0; inchannels = 0; return RESULT.OK; }
        public RESULT getType(out DSPCONNECTION_TYPE type) { type = default; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class Geometry : HandleBase
    {
        public Geometry(IntPtr raw) : base(raw) { }

        public RESULT release() { return RESULT.OK; }
        public RESULT addPolygon(float directocclusion, float reverbocclusion, bool doublesided, int numvertices, VECTOR[] vertices, out int polygonindex) { polygonindex = 0; return RESULT.OK; }
        public RESULT getNumPolygons(out int numpolygons) { numpolygons = 0; return RESULT.OK; }
        public RESULT getMaxPolygons(out int maxpolygons, out int maxvertices) { maxpolygons = 0; maxvertices = 0; return RESULT.OK; }
        public RESULT getPolygonNumVertices(int index, out int numvertices) { numvertices = 0; return RESULT.OK; }
        public RESULT setPolygonVertex(int index, int vertexindex, ref VECTOR vertex) { return RESULT.OK; }
        public RESULT getPolygonVertex(int index, int vertexindex, out VECTOR vertex) { vertex = default; return RESULT.OK; }
        public RESULT setPolygonAttributes(int index, float directocclusion, float reverbocclusion, bool doublesided) { return RESULT.OK; }
        public RESULT getPolygonAttributes(int index, out float directocclusion, out float reverbocclusion, out bool doublesided) { directocclusion = 0; reverbocclusion = 0; doublesided = false; return RESULT.OK; }
        public RESULT setActive(bool active) { return RESULT.OK; }
        public RESULT getActive(out bool active) { active = false; return RESULT.OK; }
        public RESULT setRotation(ref VECTOR forward, ref VECTOR up) { return RESULT.OK; }
        public RESULT getRotation(out VECTOR forward, out VECTOR up) { forward = default; up = default; return RESULT.OK; }
        public RESULT setPosition(ref VECTOR position) { return RESULT.OK; }
        public RESULT getPosition(out VECTOR position) { position = default; return RESULT.OK; }
        public RESULT setScale(ref VECTOR scale) { return RESULT.OK; }
        public RESULT getScale(out VECTOR scale) { scale = default; return RESULT.OK; }
        public RESULT save(IntPtr data, out int datasize) { datasize = 0; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }

    public class Reverb3D : HandleBase
    {
        public Reverb3D(IntPtr raw) : base(raw) { }

        public RESULT release() { return RESULT.OK; }
        public RESULT set3DAttributes(ref VECTOR position, float mindistance, float maxdistance) { return RESULT.OK; }
        /// <summary>
        /// All three ref arguments come back as passed. FMOD would write the reverb's position and
        /// distances into them.
        /// </summary>
        public RESULT get3DAttributes(ref VECTOR position, ref float mindistance, ref float maxdistance) { return RESULT.OK; }
        public RESULT setProperties(ref REVERB_PROPERTIES properties) { return RESULT.OK; }
        /// <summary>
        /// The ref properties are left unchanged. FMOD would fill in the reverb's current
        /// properties.
        /// </summary>
        public RESULT getProperties(ref REVERB_PROPERTIES properties) { return RESULT.OK; }
        public RESULT setActive(bool active) { return RESULT.OK; }
        public RESULT getActive(out bool active) { active = false; return RESULT.OK; }
        public RESULT setUserData(IntPtr userdata) { return RESULT.OK; }
        public RESULT getUserData(out IntPtr userdata) { userdata = IntPtr.Zero; return RESULT.OK; }
    }
}
