<?xml version="1.0" encoding="utf-8"?>
<Config>
  <device tagDevice="{5A1C6F0E-3B2D-4C8A-9E71-0D4F2A6B8C13}" typeId="1" parameter="4" versia="1" />
  <device tagDevice="{8E27B4D1-6C05-4F3A-A1D9-72E5C0B3F648}" typeId="2" parameter="5" versia="1" />
  <device tagDevice="{C3D9A7F2-1E84-4B6D-9F02-5A8C6E1B4D70}" typeId="3" parameter="4" versia="1" />
</Config>
