#!/usr/bin/env python3
"""Compiles Resources/ with aapt and writes src/Resource.Generated.cs: the Resource constants the four
designer pieces (src/Resource*.designer.cs) lack. Names already in the designer pieces keep their values there,
and names already in src/Resource.Generated.cs keep theirs; a new name gets aapt's value unless that value is already
taken, then the next free one of its type.
Needs Debian's aapt and android-framework-res. Run: python3 Resources/make_resource_constants.py"""
import glob, os, re, shutil, subprocess, tempfile

HERE = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.join(HERE, '..', 'src')
FRAMEWORK = '/usr/share/android-framework-res/framework-res.apk'
KINDS = {'attr': 'Attribute', 'color': 'Color', 'dimen': 'Dimension', 'drawable': 'Drawable', 'id': 'Id',
         'layout': 'Layout', 'menu': 'Menu', 'string': 'String', 'style': 'Style'}
FILE_KINDS = ('drawable', 'layout', 'menu')

def designer_constants(pattern):
    known, cls = {}, None
    for path in glob.glob(os.path.join(SRC, pattern)):
        for line in open(path, encoding='utf-8-sig'):
            m = re.match(r'(?:\t\t|        )public (?:partial )?class (\w+)', line)
            cls = m.group(1) if m else cls
            m = re.search(r'public const int (\w+) = (-?(?:0x[0-9a-f]+|\d+));', line)
            if m and cls:
                known.setdefault(cls, {})[m.group(1)] = int(m.group(2), 0)
    return known

def aapt_constants():
    tmp = tempfile.mkdtemp()
    original = {}  # (kind, lowercase name) -> name as the file is called
    for kind_dir in os.listdir(HERE):
        if not os.path.isdir(os.path.join(HERE, kind_dir)):
            continue
        os.makedirs(os.path.join(tmp, 'res', kind_dir))
        for f in os.listdir(os.path.join(HERE, kind_dir)):
            name = f if kind_dir.startswith('values') else f.lower()
            original[(kind_dir.split('-')[0], os.path.splitext(name)[0])] = os.path.splitext(f)[0]
            shutil.copy(os.path.join(HERE, kind_dir, f), os.path.join(tmp, 'res', kind_dir, name))
    subprocess.run(['aapt', 'package', '-f', '-m', '-J', tmp, '-S', os.path.join(tmp, 'res'),
                    '-M', os.path.join(HERE, 'AndroidManifest.xml'), '-I', FRAMEWORK], check=True)
    r_java = glob.glob(os.path.join(tmp, '**', 'R.java'), recursive=True)[0]
    found, kind = {}, None
    for line in open(r_java):
        m = re.search(r'public static final class (\w+)', line)
        kind = m.group(1) if m else kind
        m = re.search(r'public static final int (\w+)=0x([0-9a-f]+);', line)
        if m and kind in KINDS:
            name = original.get((kind, m.group(1)), m.group(1)) if kind in FILE_KINDS else m.group(1)
            found.setdefault(kind, {})[name] = int(m.group(2), 16)
    shutil.rmtree(tmp)
    return found

def main():
    known = designer_constants('Resource*.[dD]esigner.cs')
    previous = designer_constants('Resource.Generated.cs')
    taken = {v for names in list(known.values()) + list(previous.values()) for v in names.values()}
    used = {}
    for path in glob.glob(os.path.join(SRC, '**', '*.cs'), recursive=True):
        for cls, name in re.findall(r'(?<![\w.])Resource\.(\w+)\.(\w+)', open(path, encoding='utf-8-sig').read()):
            used.setdefault(cls, set()).add(name)
    out = {}
    for kind, names in sorted(aapt_constants().items()):
        cls = KINDS[kind]
        for name, value in sorted(names.items()):
            if name in known.get(cls, {}):
                continue
            if name in previous.get(cls, {}):
                out.setdefault(cls, {})[name] = previous[cls][name]
                continue
            while value in taken:
                value += 1
            taken.add(value)
            out.setdefault(cls, {})[name] = value
        # A name the code spells in another case than the file (e.g. Pin for pin.xml) gets the same value.
        if kind in FILE_KINDS:
            for name in used.get(cls, ()):
                twin = [n for n in out.get(cls, {}) if n.lower() == name.lower()]
                if name not in out.get(cls, {}) and name not in known.get(cls, {}) and twin:
                    out[cls][name] = out[cls][twin[0]]
    lines = ['// Made by Resources/make_resource_constants.py from the files in Resources/ (aapt); do not edit.',
             '// The names the designer pieces (Resource*.designer.cs) already hold stay there with their values.',
             '#pragma warning disable 1591', '', 'namespace LantaVo.Droid', '{',
             '    public partial class Resource', '    {']
    for cls in sorted(out):
        lines += ['        public partial class %s' % cls, '        {']
        lines += ['            public const int %s = 0x%08x;' % (n, v) for n, v in sorted(out[cls].items(), key=lambda x: x[0].lower())]
        lines += ['        }', '']
    lines[-1:] = ['    }', '}', '']
    with open(os.path.join(SRC, 'Resource.Generated.cs'), 'w') as f:
        f.write('\n'.join(lines))
    print('wrote', {c: len(n) for c, n in out.items()})

if __name__ == '__main__':
    main()
