// Stand-in for the native test engine: the shared library that the SWIG binding in
// src/Jalvevan/SharedSuite/Generated calls through P/Invoke (its name is the DllImport string there).
// It exports only the entry points the program reaches, keeps the objects the C# side builds, calls
// the C# progress listeners back, and measures against the stand-in test server: one ASCII command a
// line over TCP (PING/GET/PUT/WHOAMI/QUIT), and UDP echo on the same port for packet loss.
// Handles of the shared-pointer families (stage configs, clocks, factories, listeners) are heap
// shared_ptr holders: an upcast makes a new holder, delete_X frees only its holder.
#include <algorithm>
#include <atomic>
#include <chrono>
#include <condition_variable>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <memory>
#include <mutex>
#include <set>
#include <string>
#include <thread>
#include <vector>

#include <arpa/inet.h>
#include <ifaddrs.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <sys/socket.h>
#include <unistd.h>

#define EXPORT(ret, name) extern "C" __attribute__((visibility("default"))) ret CSharp_JalvevanfSharedSuitefGenerated_##name##___

namespace {

typedef void (*ReadingCb)(void* suite, void* reading);
typedef void (*ErrorCb)(void* suite, void* err);
typedef void (*NoticeCb)(void* suite, void* notice);
typedef void (*IpLookupCb)(void* suite, const char* serverIp, void* ipInfo);

enum { StageUnknown = 0, StageLatency = 1, StageDownload = 2, StageUpload = 3 };
enum { ErrResolve = 1, ErrConnect = 2, ErrConnection = 3 };
const int64_t kChunk = 256 * 1024;

int64_t nowMicros()
{
    return std::chrono::duration_cast<std::chrono::microseconds>(std::chrono::steady_clock::now().time_since_epoch()).count();
}

char* dup(const std::string& s) { return strdup(s.c_str()); }
std::string str(const char* s) { return s ? s : ""; }

struct StageConfig
{
    int32_t stage = StageUnknown;
    uint8_t networkTimeout = 10;
    uint16_t testDuration = 10;
    int64_t testSize = 0, packetSize = 0;
    uint8_t numThreads = 1;
    uint32_t numPings = 10;
    int64_t packetDelay = 0;
    int32_t latencyResultType = 1;
    int32_t measureMethod = 0;
};
typedef std::shared_ptr<StageConfig> StageRef;

struct ServerConfig { std::string url, host; uint16_t port = 0; };
struct ScalingConfig { uint32_t enabled = 0; int64_t scalingFactor = 0; uint8_t maxConnections = 0; };
struct DynamicConfig
{
    uint16_t fema = 0, sema = 0, stopCount = 0, stopDelta = 0;
    uint32_t endStop = 0, endReport = 0, logging = 0, useAverage = 0;
    ScalingConfig up, down;
};
struct SuiteConfig
{
    std::string uuid;
    ServerConfig server;
    StageRef packetLoss;
    DynamicConfig dynamic;
    std::vector<StageRef> stages;
};
struct SuiteClock { int32_t clockType = 0; };
struct Opaque { };  // clocks and factories: the stand-in uses its own clock and sockets

struct DynamicStop { uint32_t stopped = 0; int64_t bytes = 0, elapsed = 0, bandwidth = 0; };
struct Reading
{
    int64_t latency = 0, jitter = 0, bandwidth = 0, bytes = 0, elapsed = 0, numConnections = 0;
    int16_t numSent = 0, numReceived = 0;
    DynamicStop dynamicStop;
    std::shared_ptr<Reading> secondary;
};
struct InterfaceInfo { std::string ip, name; };
struct IpInfo { std::string external; InterfaceInfo internal; };
struct Error { int32_t code; std::string description; };
struct Notice { int32_t clockType; };
struct RandomString { std::string value; };

struct Listener
{
    std::mutex m;
    ReadingCb progress = nullptr, complete = nullptr;
    ErrorCb error = nullptr;
    NoticeCb invalidTimestamp = nullptr;
    IpLookupCb ipLookup = nullptr;
    std::shared_ptr<Listener> inner;  // a smoothing listener forwards what it does not override
};
typedef std::shared_ptr<Listener> ListenerRef;

template <class T> void* holder(std::shared_ptr<T> p) { return new std::shared_ptr<T>(std::move(p)); }
template <class T> std::shared_ptr<T> ref(void* h) { return h ? *static_cast<std::shared_ptr<T>*>(h) : nullptr; }
template <class T> void dropHolder(void* h) { delete static_cast<std::shared_ptr<T>*>(h); }

enum Kind { KProgress, KComplete, KError, KIpLookup };

// Hands the event to the first listener in the chain that overrides it; false when none does.
bool deliver(ListenerRef l, Kind kind, void* suite, void* arg, const char* text)
{
    while (l)
    {
        ReadingCb rc = nullptr;
        ErrorCb ec = nullptr;
        IpLookupCb ic = nullptr;
        ListenerRef next;
        {
            std::lock_guard<std::mutex> g(l->m);
            rc = kind == KProgress ? l->progress : kind == KComplete ? l->complete : nullptr;
            ec = kind == KError ? l->error : nullptr;
            ic = kind == KIpLookup ? l->ipLookup : nullptr;
            next = l->inner;
        }
        if (rc) { rc(suite, arg); return true; }
        if (ec) { ec(suite, arg); return true; }
        if (ic) { ic(suite, text, arg); return true; }
        l = next;
    }
    return false;
}

struct Suite;

// One TCP connection to the test server, registered with its suite so that cancel can shut it down.
struct Conn
{
    Suite* suite;
    int fd = -1;
    std::string buf;
    explicit Conn(Suite* s) : suite(s) { }
    ~Conn();
    bool sendAll(const char* p, size_t n)
    {
        while (n > 0)
        {
            ssize_t k = ::send(fd, p, n, MSG_NOSIGNAL);
            if (k <= 0) return false;
            p += k;
            n -= (size_t)k;
        }
        return true;
    }
    bool sendLine(const std::string& s) { std::string l = s + "\n"; return sendAll(l.data(), l.size()); }
    bool fill()
    {
        char tmp[65536];
        ssize_t k = ::recv(fd, tmp, sizeof tmp, 0);
        if (k <= 0) return false;
        buf.append(tmp, (size_t)k);
        return true;
    }
    bool readLine(std::string& line)
    {
        size_t pos;
        while ((pos = buf.find('\n')) == std::string::npos)
            if (buf.size() > 4096 || !fill()) return false;
        line = buf.substr(0, pos);
        buf.erase(0, pos + 1);
        if (!line.empty() && line.back() == '\r') line.pop_back();
        return true;
    }
    // Reads and discards n bytes, reporting each piece as it arrives.
    template <class F> bool skip(int64_t n, F onBytes)
    {
        while (n > 0)
        {
            if (buf.empty() && !fill()) return false;
            int64_t k = std::min<int64_t>(n, (int64_t)buf.size());
            buf.erase(0, (size_t)k);
            n -= k;
            onBytes(k);
        }
        return true;
    }
};

const std::vector<char>& payload()
{
    static std::vector<char> data = [] {
        std::vector<char> d(65536);
        uint32_t x = 2463534242u;
        for (char& c : d) { x ^= x << 13; x ^= x >> 17; x ^= x << 5; c = (char)x; }
        return d;
    }();
    return data;
}

struct Suite : std::enable_shared_from_this<Suite>
{
    SuiteConfig config;
    int32_t clockType = 0;
    std::shared_ptr<Suite> appRef;  // the C# side's reference; delete_Suite drops it, workers keep their own

    std::mutex m;
    std::condition_variable cv;
    ListenerRef listener;
    int started = -1, current = -1;
    bool stageDone = true, busy = false, failed = false;
    std::atomic<bool> cancelled{false};
    std::set<int> fds;
    InterfaceInfo iface;

    // Touched by the stage workers only, one at a time.
    bool looked = false;
    sockaddr_storage addr{};
    socklen_t addrLen = 0;
    std::string serverIp;
    int64_t latency = 0, jitter = 0;

    std::atomic<int> plSent{0}, plReceived{0};
    std::atomic<bool> plStopSending{false};

    bool registerFd(int fd)
    {
        std::lock_guard<std::mutex> g(m);
        if (cancelled) return false;
        fds.insert(fd);
        return true;
    }
    void closeFd(int fd)
    {
        {
            std::lock_guard<std::mutex> g(m);
            fds.erase(fd);
        }
        ::close(fd);
    }
    void cancel()
    {
        std::lock_guard<std::mutex> g(m);
        cancelled = true;
        for (int fd : fds) ::shutdown(fd, SHUT_RDWR);
        cv.notify_all();
    }

    void startNext()
    {
        std::lock_guard<std::mutex> g(m);
        if (cancelled || failed || !stageDone || started + 1 >= (int)config.stages.size()) return;
        int idx = ++started;
        stageDone = false;
        std::shared_ptr<Suite> self = shared_from_this();
        std::thread([self, idx] { self->run(idx); }).detach();
    }

    // A new stage waits until the previous worker has returned from its last callback.
    void run(int idx)
    {
        {
            std::unique_lock<std::mutex> l(m);
            cv.wait(l, [&] { return !busy || cancelled; });
            if (cancelled) return;
            busy = true;
            current = idx;
        }
        runStage(*config.stages[idx]);
        {
            std::lock_guard<std::mutex> g(m);
            busy = false;
        }
        cv.notify_all();
    }

    ListenerRef currentListener()
    {
        std::lock_guard<std::mutex> g(m);
        return listener;
    }
    void emit(Kind kind, Reading* r)  // takes r; the C# side deletes what it receives
    {
        if (kind == KComplete)
        {
            std::lock_guard<std::mutex> g(m);
            stageDone = true;
        }
        if (cancelled || !deliver(currentListener(), kind, this, r, nullptr)) delete r;
    }
    void fail(int code, const std::string& description)
    {
        {
            std::lock_guard<std::mutex> g(m);
            failed = true;
            stageDone = true;
        }
        plStopSending = true;
        Error e{code, description};
        if (!cancelled) deliver(currentListener(), KError, this, &e, nullptr);
    }

    bool resolve(std::string& err)
    {
        if (addrLen) return true;
        const ServerConfig& s = config.server;
        addrinfo hints{}, *res = nullptr;
        hints.ai_family = AF_UNSPEC;
        hints.ai_socktype = SOCK_STREAM;
        int rc = s.host.empty() || s.port == 0 ? EAI_NONAME : getaddrinfo(s.host.c_str(), std::to_string(s.port).c_str(), &hints, &res);
        if (rc != 0 || !res)
        {
            err = "Cannot resolve server " + s.host + ":" + std::to_string(s.port);
            return false;
        }
        memcpy(&addr, res->ai_addr, res->ai_addrlen);
        addrLen = res->ai_addrlen;
        freeaddrinfo(res);
        char host[NI_MAXHOST];
        if (getnameinfo((sockaddr*)&addr, addrLen, host, sizeof host, nullptr, 0, NI_NUMERICHOST) == 0) serverIp = host;
        return true;
    }

    bool connect(Conn& c, int timeoutSeconds, std::string& err)
    {
        int fd = ::socket(addr.ss_family, SOCK_STREAM, 0);
        if (fd < 0) { err = "Cannot create a socket"; return false; }
        if (!registerFd(fd)) { ::close(fd); err = "Cancelled"; return false; }
        c.fd = fd;
        timeval tv{std::max(timeoutSeconds, 5), 0};
        setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
        setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
        int one = 1;
        setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
        if (::connect(fd, (sockaddr*)&addr, addrLen) != 0)
        {
            err = "Cannot connect to " + config.server.host + ":" + std::to_string(config.server.port) + ": " + strerror(errno);
            return false;
        }
        return true;
    }

    // WHOAMI, and the local address and interface of the connection; delivered once per suite.
    bool lookup(Conn& c)
    {
        std::string line;
        if (!c.sendLine("WHOAMI") || !c.readLine(line) || line.compare(0, 4, "YOU ") != 0) return false;
        InterfaceInfo info;
        sockaddr_storage local{};
        socklen_t len = sizeof local;
        char ip[NI_MAXHOST] = "";
        if (getsockname(c.fd, (sockaddr*)&local, &len) == 0 &&
            getnameinfo((sockaddr*)&local, len, ip, sizeof ip, nullptr, 0, NI_NUMERICHOST) == 0)
            info.ip = ip;
        ifaddrs* list = nullptr;
        if (getifaddrs(&list) == 0)
        {
            for (ifaddrs* i = list; i; i = i->ifa_next)
            {
                char a[NI_MAXHOST];
                if (!i->ifa_addr || (i->ifa_addr->sa_family != AF_INET && i->ifa_addr->sa_family != AF_INET6)) continue;
                socklen_t l = i->ifa_addr->sa_family == AF_INET ? sizeof(sockaddr_in) : sizeof(sockaddr_in6);
                if (getnameinfo(i->ifa_addr, l, a, sizeof a, nullptr, 0, NI_NUMERICHOST) == 0 && info.ip == a)
                {
                    info.name = i->ifa_name;
                    break;
                }
            }
            freeifaddrs(list);
        }
        {
            std::lock_guard<std::mutex> g(m);
            iface = info;
        }
        if (!looked)
        {
            looked = true;
            IpInfo ipInfo{line.substr(4), info};
            if (!cancelled) deliver(currentListener(), KIpLookup, this, &ipInfo, serverIp.c_str());
        }
        return true;
    }

    Reading* reading() const
    {
        Reading* r = new Reading();
        r->latency = latency;
        r->jitter = jitter;
        return r;
    }

    void runStage(const StageConfig& st)
    {
        std::string err;
        if (!resolve(err)) { fail(ErrResolve, err); return; }
        Conn c(this);
        if (!connect(c, st.networkTimeout, err)) { if (!cancelled) fail(ErrConnect, err); return; }
        if (!lookup(c)) { if (!cancelled) fail(ErrConnection, "The server did not answer WHOAMI"); return; }
        if (cancelled) return;
        if (st.stage == StageLatency) runLatency(st, c);
        else if (st.stage == StageDownload || st.stage == StageUpload) { c.sendLine("QUIT"); runTransfer(st); }
        else { emit(KProgress, reading()); emit(KComplete, reading()); }
    }

    void runLatency(const StageConfig& st, Conn& c)
    {
        std::vector<int64_t> rtts;
        uint32_t n = std::max<uint32_t>(st.numPings, 1);
        for (uint32_t i = 0; i < n; i++)
        {
            std::string token = std::to_string(i), line;
            int64_t t0 = nowMicros();
            if (!c.sendLine("PING " + token) || !c.readLine(line) || line != "PONG " + token)
            {
                if (!cancelled) fail(ErrConnection, "The server dropped the connection during the latency test");
                return;
            }
            rtts.push_back(std::max<int64_t>(nowMicros() - t0, 1));
            int64_t sum = 0, diffs = 0;
            for (size_t k = 0; k < rtts.size(); k++)
            {
                sum += rtts[k];
                if (k) diffs += std::llabs(rtts[k] - rtts[k - 1]);
            }
            latency = st.latencyResultType == 0 ? sum / (int64_t)rtts.size() : *std::min_element(rtts.begin(), rtts.end());
            jitter = rtts.size() > 1 ? diffs / (int64_t)(rtts.size() - 1) : 0;
            if (cancelled) return;
            emit(KProgress, reading());
        }
        c.sendLine("QUIT");
        emit(KComplete, reading());
    }

    void runTransfer(const StageConfig& st)
    {
        bool upload = st.stage == StageUpload;
        int threads = std::max<int>(st.numThreads, 1);
        int64_t duration = (st.testDuration ? st.testDuration : std::max<int>(st.networkTimeout, 1)) * 1000000LL;
        int64_t limit = st.testSize > 0 ? st.testSize : INT64_MAX;
        std::shared_ptr<StageConfig> pl = config.packetLoss;
        if (!upload && pl && pl->numPings > 0) startPacketLoss(pl->numPings, pl->packetDelay);

        std::atomic<int64_t> bytes{0};
        std::atomic<bool> stop{false};
        std::vector<int64_t> serverMicros(threads, 0);
        std::mutex em;
        std::condition_variable done;
        int running = threads;
        std::string error;
        int errorCode = 0;
        int64_t t0 = nowMicros(), deadline = t0 + duration;
        std::vector<std::thread> pool;
        for (int t = 0; t < threads; t++)
        {
            pool.emplace_back([&, t] {
                Conn c(this);
                std::string err;
                int code = 0;
                if (!connect(c, st.networkTimeout, err)) code = ErrConnect;
                for (int64_t sent = 0; !code && !stop && !cancelled && sent < limit && nowMicros() < deadline;)
                {
                    int64_t n = std::min(kChunk, limit - sent), got = 0;
                    std::string line;
                    if (!upload)
                        code = c.sendLine("GET " + std::to_string(n)) && c.skip(n, [&](int64_t k) { bytes += k; }) ? 0 : ErrConnection;
                    else if (!c.sendLine("PUT " + std::to_string(n)))
                        code = ErrConnection;
                    else
                    {
                        const std::vector<char>& data = payload();
                        for (int64_t left = n; left > 0 && !code; left -= got)
                        {
                            got = std::min<int64_t>(left, (int64_t)data.size());
                            if (c.sendAll(data.data(), (size_t)got)) bytes += got;
                            else code = ErrConnection;
                        }
                        unsigned long long echoed = 0, micros = 0;
                        if (!code && c.readLine(line) && sscanf(line.c_str(), "OK %llu %llu", &echoed, &micros) == 2) serverMicros[t] += (int64_t)micros;
                        else code = ErrConnection;
                    }
                    if (code) err = "The server dropped the connection during the " + std::string(upload ? "upload" : "download") + " test";
                    sent += n;
                }
                if (!code) c.sendLine("QUIT");
                std::lock_guard<std::mutex> g(em);
                if (code && !errorCode) { errorCode = code; error = err; stop = true; }
                running--;
                done.notify_all();
            });
        }
        bool progressed = false;
        for (;;)
        {
            {
                std::unique_lock<std::mutex> l(em);
                if (done.wait_for(l, std::chrono::milliseconds(100), [&] { return running == 0 || cancelled; })) break;
            }
            emit(KProgress, transferReading(bytes, nowMicros() - t0, threads));
            progressed = true;
        }
        for (std::thread& t : pool) t.join();
        int64_t elapsed = std::max<int64_t>(nowMicros() - t0, 1);
        if (cancelled) return;
        if (errorCode) { fail(errorCode, error); return; }
        if (!progressed) emit(KProgress, transferReading(bytes, elapsed, threads));
        Reading* r = transferReading(bytes, elapsed, threads);
        if (!upload) plStopSending = true;
        r->numSent = (int16_t)std::min(plSent.load(), 32767);
        if (upload)
        {
            r->numReceived = (int16_t)std::min(plReceived.load(), 32767);
            int64_t server = *std::max_element(serverMicros.begin(), serverMicros.end());
            if (server > 0)
            {
                r->secondary = std::make_shared<Reading>(*r);
                r->secondary->elapsed = server;
                r->secondary->bandwidth = r->bytes * 1000000 / server;
            }
        }
        emit(KComplete, r);
    }

    Reading* transferReading(int64_t bytes, int64_t elapsed, int threads) const
    {
        Reading* r = reading();
        r->bytes = bytes;
        r->elapsed = std::max<int64_t>(elapsed, 1);
        r->bandwidth = bytes * 1000000 / r->elapsed;
        r->numConnections = threads;
        return r;
    }

    // UDP samples during the download stage: numPackets datagrams, delay microseconds apart; sending
    // stops when the download ends, echoes are counted until a second after the last send.
    void startPacketLoss(uint32_t numPackets, int64_t delay)
    {
        std::shared_ptr<Suite> self = shared_from_this();
        std::thread([self, numPackets, delay] {
            int fd = ::socket(self->addr.ss_family, SOCK_DGRAM, 0);
            if (fd < 0) return;
            if (!self->registerFd(fd)) { ::close(fd); return; }
            if (::connect(fd, (sockaddr*)&self->addr, self->addrLen) == 0)
            {
                std::vector<char> seen(numPackets, 0);
                uint32_t i = 0;
                int64_t next = nowMicros(), last = next;
                while (!self->cancelled)
                {
                    int64_t now = nowMicros();
                    bool sending = i < numPackets && !self->plStopSending;
                    if (sending && now >= next)
                    {
                        char msg[32];
                        int len = snprintf(msg, sizeof msg, "%u", i);
                        if (::send(fd, msg, (size_t)len, MSG_NOSIGNAL) == len) self->plSent++;
                        i++;
                        next += std::max<int64_t>(delay, 0);
                        last = now;
                        continue;
                    }
                    if (!sending && now - last > 1000000) break;
                    pollfd p{fd, POLLIN, 0};
                    int wait = sending ? (int)std::min<int64_t>(std::max<int64_t>((next - now) / 1000, 0), 20) : 20;
                    if (::poll(&p, 1, wait) > 0 && (p.revents & POLLIN))
                    {
                        char msg[64];
                        ssize_t k = ::recv(fd, msg, sizeof msg - 1, MSG_DONTWAIT);
                        if (k <= 0) continue;
                        msg[k] = 0;
                        unsigned long n = strtoul(msg, nullptr, 10);
                        if (n < i && !seen[n]) { seen[n] = 1; self->plReceived++; }
                    }
                }
            }
            self->closeFd(fd);
        }).detach();
    }
};

Conn::~Conn()
{
    if (fd >= 0) suite->closeFd(fd);
}

Suite* S(void* p) { return static_cast<Suite*>(p); }
SuiteConfig* C(void* p) { return static_cast<SuiteConfig*>(p); }
Reading* R(void* p) { return static_cast<Reading*>(p); }
DynamicStop* D(void* p) { return static_cast<DynamicStop*>(p); }

StageRef newStage(int32_t stage, uint8_t networkTimeout, uint16_t testDuration, int64_t testSize, int64_t packetSize, uint8_t numThreads)
{
    StageRef s = std::make_shared<StageConfig>();
    s->stage = stage;
    s->networkTimeout = networkTimeout;
    s->testDuration = testDuration;
    s->testSize = testSize;
    s->packetSize = packetSize;
    s->numThreads = numThreads;
    return s;
}

void connectDirector(void* self, ReadingCb progress, ReadingCb complete, ErrorCb error, NoticeCb notice, IpLookupCb ipLookup)
{
    ListenerRef l = ref<Listener>(self);
    if (!l) return;
    std::lock_guard<std::mutex> g(l->m);
    l->progress = progress;
    l->complete = complete;
    l->error = error;
    l->invalidTimestamp = notice;
    l->ipLookup = ipLookup;
}

}  // namespace

// A1. Test construction
EXPORT(void*, new_IProgressListener)() { return holder(std::make_shared<Listener>()); }
EXPORT(void, IProgressListener_director_connect)(void* self, ReadingCb a, ReadingCb b, ErrorCb c, NoticeCb d, IpLookupCb e) { connectDirector(self, a, b, c, d, e); }
EXPORT(void*, new_SuiteConfig__SWIG_0)() { return new SuiteConfig(); }
EXPORT(void, SuiteConfig_setUuid)(void* cfg, const char* uuid) { C(cfg)->uuid = str(uuid); }
EXPORT(void*, new_ServerConfig__SWIG_1)(const char* url, const char* host, uint16_t port) { return new ServerConfig{str(url), str(host), port}; }
EXPORT(void, SuiteConfig_setServerConfig)(void* cfg, void* server) { if (server) C(cfg)->server = *static_cast<ServerConfig*>(server); }
EXPORT(void*, new_PacketLossStageConfig__SWIG_0)(uint32_t numPackets, int64_t delay)
{
    StageRef s = std::make_shared<StageConfig>();
    s->numPings = numPackets;
    s->packetDelay = delay;
    return holder(s);
}
EXPORT(void*, PacketLossStageConfig_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<StageConfig>(p)) : nullptr; }
EXPORT(void, SuiteConfig_setPacketLossConfig)(void* cfg, void* pl)
{
    StageRef s = ref<StageConfig>(pl);
    C(cfg)->packetLoss = s ? std::make_shared<StageConfig>(*s) : nullptr;
}
EXPORT(void*, new_ConnectionScalingConfig__SWIG_1)(uint32_t enabled, int64_t factor, uint8_t maxConnections) { return new ScalingConfig{enabled, factor, maxConnections}; }
EXPORT(void*, new_DynamicAlgConfig__SWIG_1)(uint16_t fema, uint16_t sema, uint16_t stopCount, uint16_t stopDelta, uint32_t endStop, uint32_t endReport,
                                            void* up, void* down, uint32_t logging, uint32_t useAverage)
{
    DynamicConfig* d = new DynamicConfig{fema, sema, stopCount, stopDelta, endStop, endReport, logging, useAverage, {}, {}};
    if (up) d->up = *static_cast<ScalingConfig*>(up);
    if (down) d->down = *static_cast<ScalingConfig*>(down);
    return d;
}
EXPORT(void, SuiteConfig_setDynamicAlgConfig)(void* cfg, void* dyn) { if (dyn) C(cfg)->dynamic = *static_cast<DynamicConfig*>(dyn); }
EXPORT(void*, new_LatencyStageConfig__SWIG_0)(int32_t resultType, uint32_t numPings, uint8_t networkTimeout)
{
    StageRef s = newStage(StageLatency, networkTimeout, 0, 0, 0, 1);
    s->latencyResultType = resultType;
    s->numPings = numPings;
    return holder(s);
}
EXPORT(void*, LatencyStageConfig_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<StageConfig>(p)) : nullptr; }
EXPORT(void, SuiteConfig_addStageConfig)(void* cfg, void* stage) { if (StageRef s = ref<StageConfig>(stage)) C(cfg)->stages.push_back(s); }
EXPORT(void*, new_StageConfig__SWIG_7)(int32_t stage, uint8_t networkTimeout, uint16_t testDuration, int64_t testSize, int64_t packetSize, uint8_t numThreads)
{
    return holder(newStage(stage, networkTimeout, testDuration, testSize, packetSize, numThreads));
}
EXPORT(void, StageConfig_m_primaryMeasureMethod_set)(void* stage, int32_t method) { if (StageRef s = ref<StageConfig>(stage)) s->measureMethod = method; }
EXPORT(void*, new_SystemClock)() { return holder(std::make_shared<Opaque>()); }
EXPORT(void*, SystemClock_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<Opaque>(p)) : nullptr; }
EXPORT(void*, SystemClockBase_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<Opaque>(p)) : nullptr; }
EXPORT(void*, new_SuiteClock)(int32_t clockType, void*) { return new SuiteClock{clockType}; }
EXPORT(void*, new_SocketFactory)() { return holder(std::make_shared<Opaque>()); }
EXPORT(void*, SocketFactory_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<Opaque>(p)) : nullptr; }
EXPORT(void*, new_ThreadFactory)() { return holder(std::make_shared<Opaque>()); }
EXPORT(void*, ThreadFactory_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<Opaque>(p)) : nullptr; }
EXPORT(void*, Suite_create)(void* cfg, void*, void* clock, void*)
{
    if (!cfg) return nullptr;
    std::shared_ptr<Suite> s = std::make_shared<Suite>();
    s->config = *C(cfg);
    for (StageRef& st : s->config.stages) st = std::make_shared<StageConfig>(*st);
    if (clock) s->clockType = static_cast<SuiteClock*>(clock)->clockType;
    s->appRef = s;
    return s.get();
}
EXPORT(void*, new_SmoothingProgressListener__SWIG_2)(void* inner)
{
    ListenerRef l = std::make_shared<Listener>();
    l->inner = ref<Listener>(inner);
    return holder(l);
}
EXPORT(void*, SmoothingProgressListener_SWIGSmartPtrUpcast)(void* p) { return p ? holder(ref<Listener>(p)) : nullptr; }
EXPORT(void, SmoothingProgressListener_director_connect)(void* self, ReadingCb a, ReadingCb b, ErrorCb c, NoticeCb d, IpLookupCb e) { connectDirector(self, a, b, c, d, e); }
EXPORT(void, Suite_setProgressListener)(void* suite, void* listener)
{
    ListenerRef l = ref<Listener>(listener);
    std::lock_guard<std::mutex> g(S(suite)->m);
    S(suite)->listener.swap(l);
}

// A2. Stage control
EXPORT(void, Suite_startNextStage)(void* suite) { S(suite)->startNext(); }
EXPORT(void, Suite_cancelStage)(void* suite)
{
    Suite* s = S(suite);
    {
        std::lock_guard<std::mutex> g(s->m);
        if (s->stageDone && !s->busy) return;  // nothing running: no-op
    }
    s->cancel();
}

// A3. Queries, usually from inside a callback
EXPORT(int32_t, Suite_getCurrentStageType)(void* suite)
{
    Suite* s = S(suite);
    std::lock_guard<std::mutex> g(s->m);
    return s->current < 0 ? StageUnknown : s->config.stages[s->current]->stage;
}
EXPORT(int32_t, Suite_getCurrentStage)(void* suite)
{
    std::lock_guard<std::mutex> g(S(suite)->m);
    return std::max(S(suite)->current, 0);
}
EXPORT(void*, Suite_getSuiteConfig)(void* suite) { return &S(suite)->config; }
EXPORT(void*, SuiteConfig_getStageConfigs)(void* cfg) { return &C(cfg)->stages; }
EXPORT(uint32_t, VectorStageConfig_size)(void* vec) { return (uint32_t)static_cast<std::vector<StageRef>*>(vec)->size(); }
EXPORT(void*, SuiteConfig_getServerConfig)(void* cfg) { return &C(cfg)->server; }
EXPORT(char*, ServerConfig_m_host_get)(void* server) { return dup(static_cast<ServerConfig*>(server)->host); }
EXPORT(void*, SuiteConfig_getDynamicAlgConfig)(void* cfg) { return &C(cfg)->dynamic; }
EXPORT(void*, DynamicAlgConfig_m_downloadScalingConfig_get)(void* dyn) { return &static_cast<DynamicConfig*>(dyn)->down; }
EXPORT(void*, DynamicAlgConfig_m_uploadScalingConfig_get)(void* dyn) { return &static_cast<DynamicConfig*>(dyn)->up; }
EXPORT(uint32_t, ConnectionScalingConfig_m_enabled_get)(void* csc) { return static_cast<ScalingConfig*>(csc)->enabled; }
EXPORT(void*, Suite_getInterfaceInfo)(void* suite)
{
    std::lock_guard<std::mutex> g(S(suite)->m);
    return new InterfaceInfo(S(suite)->iface);
}
EXPORT(char*, ISocket_InterfaceInfo_m_ip_get)(void* info) { return dup(static_cast<InterfaceInfo*>(info)->ip); }
EXPORT(char*, ISocket_InterfaceInfo_m_interface_get)(void* info) { return dup(static_cast<InterfaceInfo*>(info)->name); }
EXPORT(int64_t, Reading_m_latency_get)(void* r) { return R(r)->latency; }
EXPORT(int64_t, Reading_m_jitter_get)(void* r) { return R(r)->jitter; }
EXPORT(int64_t, Reading_m_bandwidth_get)(void* r) { return R(r)->bandwidth; }
EXPORT(int64_t, Reading_m_bytes_get)(void* r) { return R(r)->bytes; }
EXPORT(int64_t, Reading_m_elapsed_get)(void* r) { return R(r)->elapsed; }
EXPORT(int16_t, Reading_m_numSentPackets_get)(void* r) { return R(r)->numSent; }
EXPORT(int16_t, Reading_m_numReceivedPackets_get)(void* r) { return R(r)->numReceived; }
EXPORT(int64_t, Reading_m_numConnections_get)(void* r) { return R(r)->numConnections; }
EXPORT(void*, Reading_m_dynamicStop_get)(void* r) { return &R(r)->dynamicStop; }
EXPORT(uint32_t, DynamicStopReading_stopped_get)(void* d) { return D(d)->stopped; }
EXPORT(int64_t, DynamicStopReading_bytes_get)(void* d) { return D(d)->bytes; }
EXPORT(int64_t, DynamicStopReading_elapsed_get)(void* d) { return D(d)->elapsed; }
EXPORT(int64_t, DynamicStopReading_bandwidth_get)(void* d) { return D(d)->bandwidth; }
EXPORT(void*, Reading_m_secondaryReading_get)(void* r) { return R(r)->secondary ? new Reading(*R(r)->secondary) : nullptr; }
EXPORT(void*, IpInfo_m_internal_get)(void* info) { return &static_cast<IpInfo*>(info)->internal; }
EXPORT(char*, IpInfo_m_external_get)(void* info) { return dup(static_cast<IpInfo*>(info)->external); }
EXPORT(int32_t, Error_m_code_get)(void* e) { return static_cast<Error*>(e)->code; }
EXPORT(char*, Error_m_description_get)(void* e) { return dup(static_cast<Error*>(e)->description); }
EXPORT(int32_t, InvalidTimestampNotice_m_clockType_get)(void* n) { return static_cast<Notice*>(n)->clockType; }

// A4. Result hash salt: FNV-1a of the seed, then xorshift64* for 32 hex digits.
EXPORT(void*, new_RandomString)(const char* seed)
{
    uint64_t x = 1469598103934665603ULL;
    for (const char* p = seed ? seed : ""; *p; p++) x = (x ^ (unsigned char)*p) * 1099511628211ULL;
    RandomString* rs = new RandomString();
    for (int i = 0; i < 32; i++)
    {
        x ^= x >> 12; x ^= x << 25; x ^= x >> 27;
        rs->value += "0123456789abcdef"[((x * 2685821657736338717ULL) >> 60) & 15];
    }
    return rs;
}
EXPORT(char*, RandomString_getString)(void* rs) { return dup(static_cast<RandomString*>(rs)->value); }

// A5. Deletes (any thread, any time)
EXPORT(void, delete_IProgressListener)(void* p)
{
    // The C# listener is going away: forget its callbacks so nothing calls a collected delegate.
    connectDirector(p, nullptr, nullptr, nullptr, nullptr, nullptr);
    dropHolder<Listener>(p);
}
EXPORT(void, delete_SmoothingProgressListener)(void* p) { dropHolder<Listener>(p); }
EXPORT(void, delete_SuiteConfig)(void* p) { delete C(p); }
EXPORT(void, delete_ServerConfig)(void* p) { delete static_cast<ServerConfig*>(p); }
EXPORT(void, delete_PacketLossStageConfig)(void* p) { dropHolder<StageConfig>(p); }
EXPORT(void, delete_StageConfig)(void* p) { dropHolder<StageConfig>(p); }
EXPORT(void, delete_LatencyStageConfig)(void* p) { dropHolder<StageConfig>(p); }
EXPORT(void, delete_ConnectionScalingConfig)(void* p) { delete static_cast<ScalingConfig*>(p); }
EXPORT(void, delete_DynamicAlgConfig)(void* p) { delete static_cast<DynamicConfig*>(p); }
EXPORT(void, delete_SystemClock)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_SystemClockBase)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_ISystemClock)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_SuiteClock)(void* p) { delete static_cast<SuiteClock*>(p); }
EXPORT(void, delete_SocketFactory)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_ISocketFactory)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_ThreadFactory)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_IThreadFactory)(void* p) { dropHolder<Opaque>(p); }
EXPORT(void, delete_Suite)(void* p)
{
    // Cancel and drop the app's reference; a running worker keeps the suite alive until it returns.
    Suite* s = S(p);
    if (!s) return;
    std::shared_ptr<Suite> keep;
    {
        std::lock_guard<std::mutex> g(s->m);
        keep.swap(s->appRef);
    }
    s->cancel();
}
EXPORT(void, delete_Reading)(void* p) { delete R(p); }
EXPORT(void, delete_ISocket_InterfaceInfo)(void* p) { delete static_cast<InterfaceInfo*>(p); }
EXPORT(void, delete_RandomString)(void* p) { delete static_cast<RandomString*>(p); }

// B. Constants
EXPORT(int64_t, ISystemClock_kOneSecondInMicros_get)() { return 1000000; }
EXPORT(int64_t, ISystemClock_kOneMillisecondInMicros_get)() { return 1000; }
EXPORT(int32_t, nullptr_get)() { return 0; }
EXPORT(int32_t, DEFAULT_TIMEOUT_get)() { return 10; }
