#!/usr/bin/env python3
# Writes the blank placeholder sources that Content.mgcb builds or copies: small flat-colour PNGs,
# the XACT engine, wave bank and sound bank (one silent wave, one simple
# cue per name the game plays), and .xnb files for the stand-ins' own content types, in the layouts their
# readers in stubs/XnaStandIns document. Run it again after a cue is added to CUES; the outputs are committed.
import os, struct, zlib

HERE = os.path.dirname(os.path.abspath(__file__))
AUDIO = os.path.join(HERE, "..", "Audio")

# Every cue name the game sets as Engine.GameSound.SoundName, a gun's soundName or the menu's
# SelectionSound, including the names in the enemies' sound arrays.
CUES = sorted(set("""
mag_pickup_1 power_down_orb2 special_effect special_effect2 special_effect3 special_effect6
special_effect_intronew special_orb7 laser_sound_1 laser_sound_2 tik-14 orb_sound_6 blade_1
blade_knife_1 blade_knife_2 blade_knife_3 blade_knife_4 blood_out2 swosh1 lz_jump_shout1
metal_new_1 metal_new_3 wood_hit some_change gun_reload menu_buttons_6 menu_buttons_12 veil_remove
pistol machinegun carnicts_hurt carnicts_appear Carnicts_attack carnicts_die2
lzz_cry_7 lzz_cry_8 lzz_cry_9 lzz_cry_10 lzz_cry_11 lzz_enjoy_2 lzz_enjoy_3 lzz_enjoy_4
lz_hurt_1 lz_hurt_2 alien_die1 alien_die2 alien_attack alien_hurt1 alien_hurt2
""".split()) | {"mechine die"})

RATE = 22050
SILENCE = bytes(2 * (RATE // 20))        # 50 ms of 16-bit mono silence

def png(name, w, h, rgba):
    raw = b"".join(b"\0" + bytes(rgba) * w for _ in range(h))
    def chunk(t, d):
        return struct.pack(">I", len(d)) + t + d + struct.pack(">I", zlib.crc32(t + d))
    data = (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", w, h, 8, 6, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw, 9)) + chunk(b"IEND", b""))
    open(os.path.join(HERE, name), "wb").write(data)

def name64(s):
    return s.encode().ljust(64, b"\0")

def xgs(path):
    # Categories (max instances, fade in/out, flags, volume 0 dB, visibility) and XACT's standard variables.
    cats = [("Global", 0x2), ("Default", 0x2), ("Music", 0x3)]
    vars_ = [("SpeedOfSound", 0x01, 343.5, 0.0, 1000000.0), ("ReleaseTime", 0x0D, 0.0, 0.0, 15000.0),
             ("AttackTime", 0x0D, 0.0, 0.0, 15000.0), ("NumCueInstances", 0x0F, 0.0, 0.0, 1024.0),
             ("Distance", 0x0D, 0.0, 0.0, 1000000.0), ("DopplerPitchScalar", 0x0D, 1.0, 0.0, 4.0),
             ("OrientationAngle", 0x0D, 0.0, 0.0, 180.0)]
    catdata = b"".join(struct.pack("<BHHBHBB", 0xFF, 0, 0, 0, 0, 0xB4, f) for _, f in cats)
    vardata = b"".join(struct.pack("<Bfff", f, i, lo, hi) for _, f, i, lo, hi in vars_)
    catnames = b"".join(n.encode() + b"\0" for n, _ in cats)
    varnames = b"".join(n[0].encode() + b"\0" for n in vars_)
    head = 77
    cats_off = head; vars_off = cats_off + len(catdata)
    catn_off = vars_off + len(vardata); varn_off = catn_off + len(catnames)
    end = varn_off + len(varnames)
    h = (b"XGSF" + struct.pack("<HHHIIB", 0x2D, 42, 0, 0, 0, 1)
         + struct.pack("<7H", len(cats), len(vars_), 0x16, 0x16, 0, 0, 0)
         + struct.pack("<11I", cats_off, vars_off, 0, 0, 0, 0, catn_off, varn_off, end, end, end))
    assert len(h) == head
    open(path, "wb").write(h + catdata + vardata + catnames + varnames)

def xwb(path, bank):
    seg0 = 52; seg1 = seg0 + 96; seg4 = seg1 + 24
    fmt = (0 | 1 << 2 | RATE << 5 | 2 << 23 | 1 << 31) - (1 << 32)     # PCM, mono, 16-bit
    h = b"WBND" + struct.pack("<ii", 46, 44) + struct.pack("<10i", seg0, 96, seg1, 24, seg4, 0, 0, 0, seg4, len(SILENCE))
    data = struct.pack("<ii", 0, 1) + name64(bank) + struct.pack("<iiiiii", 24, 64, 4, 0, 0, 0)
    meta = struct.pack("<iiiiii", (len(SILENCE) // 2) << 4, fmt, 0, len(SILENCE), 0, 0)
    open(path, "wb").write(h + data + meta + SILENCE)

def xsb(path, bank, wavebank):
    names = b"".join(c.encode() + b"\0" for c in CUES)
    head = 138
    cues_off = head; wbn_off = cues_off + 5 * len(CUES)
    names_off = wbn_off + 64; sound_off = names_off + len(names)
    h = (b"SDBK" + struct.pack("<HHHIIB", 0x2D, 43, 0, 0, 0, 1)
         + struct.pack("<HHHHBHHH", len(CUES), 0, 0xFFFF, len(CUES), 1, 1, len(names), 0)
         + struct.pack("<10I", cues_off, 0xFFFFFFFF, names_off, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF,
                       wbn_off, 0xFFFFFFFF, 0xFFFFFFFF, sound_off) + name64(bank))
    assert len(h) == head
    cues = b"".join(struct.pack("<BI", 0x04, sound_off) for _ in CUES)
    # simple sound: flags, category 1 (Default), volume 0 dB, pitch, priority, filter, track 0, wave bank 0
    sound = struct.pack("<BHBhBHHB", 0, 1, 0xB4, 0, 0, 0, 0, 0)
    open(path, "wb").write(h + cues + name64(wavebank) + names + sound)

def s7(n):
    out = b""
    while n >= 0x80:
        out += bytes([n & 0x7F | 0x80]); n >>= 7
    return out + bytes([n])

def string(t):
    b = t.encode()
    return s7(len(b)) + b

def xnb(name, reader, body):
    # DesktopGL, format 5, uncompressed; one reader (version 0), no shared resources, the object itself.
    # Written where the game loads it (mgcb copies each source once, so shared copies won't do).
    data = s7(1) + string(reader) + struct.pack("<i", 0) + s7(0) + s7(1) + body
    path = os.path.join(HERE, "..", name + ".xnb")
    os.makedirs(os.path.dirname(path), exist_ok=True)
    open(path, "wb").write(b"XNBd" + bytes([5, 0]) + struct.pack("<I", 10 + len(data)) + data)

SECOND = 10_000_000                      # TimeSpan ticks

SKINNED = ["Models/Recall/Alien/A%d/alien_animations_v001" % i for i in range(1, 5)] + [
    "Models/Recall/Carnicts/carnict_animations_v001", "Models/Recall/CropMac/cropmachine_animation_v001"] + [
    "Models/Recall/LadyZ/%s/lady_zombie_animations_v001" % f for f in ("FZ1", "FZ2", "SZ1", "SZ2", "SZ3", "SZ4")]

if __name__ == "__main__":
    png("pixel.png", 1, 1, (255, 255, 255, 255))        # sprites, HUD and transition textures
    png("screen.png", 1, 1, (24, 28, 40, 255))           # full-screen menu backgrounds
    png("button.png", 128, 24, (70, 70, 80, 255))        # menu buttons
    png("button_sel.png", 128, 24, (150, 150, 170, 255)) # selected menu buttons
    os.makedirs(AUDIO, exist_ok=True)
    xgs(os.path.join(AUDIO, "RecallSpace.xgs"))
    xwb(os.path.join(AUDIO, "Wave Bank.xwb"), "Wave Bank")
    xsb(os.path.join(AUDIO, "Sound Bank.xsb"), "Sound Bank", "Wave Bank")
    # Light rig: one white ambient light, no spot lights.
    xnb("lightRig", "SynapseGaming.LightingSystem.Rendering.SceneReader, XnaStandIns",
        struct.pack("<i", 1) + string("Ambient") + struct.pack("<ffff", 1, 1, 1, 0.6) + struct.pack("<i", 0))
    # Environment: fog off.
    xnb("Environment/Environment", "SynapseGaming.LightingSystem.Core.SceneEnvironmentReader, XnaStandIns",
        struct.pack("<?fffff", False, 0, 1000, 0, 0, 0))
    # Skinned model: the cube built beside it as "skinned_mesh", and a still one-second clip under every
    # name the enemies play.
    clips = ["Attack", "Die", "GetHurt", "Hurt", "Idle", "Jump", "JumpStart", "Walk"]
    for name in SKINNED:
        xnb(name, "SgMotion.SkinnedModelReader, XnaStandIns",
            string("skinned_mesh") + struct.pack("<i", len(clips))
            + b"".join(string(c) + struct.pack("<qi", SECOND, 0) for c in clips))
    # Avatar animation: a still one-second animation without keyframes.
    xnb("AvatarAnimations/standheadtilt_less", "CustomAvatarAnimation.CustomAvatarAnimationDataReader, XnaStandIns",
        string("standheadtilt_less") + struct.pack("<qii", SECOND, 0, 0))
